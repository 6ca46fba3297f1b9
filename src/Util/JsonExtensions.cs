/*
 * Deserializes with Newtonsoft.Json and turns a JsonException from malformed input into
 * default(T), for example null for classes or 0 for int.
 */
using Newtonsoft.Json;

namespace PRIDENO.Util
{
    /// <summary>JSON扩展方法</summary>
    public static class JsonExtensions
    {
        /// <summary>反序列化JSON，不是有效JSON时返回默认值</summary>
        public static T DeserializeObject<T>(this string json)
        {
            try
            {
                // Only JsonException is caught; any other exception propagates to the caller.
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonException)
            {
                return default(T);
            }
        }
    }
}
