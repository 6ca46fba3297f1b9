/*
 * Static wrapper over the JsonExtensions string method, so malformed JSON yields default(T).
 */
using PRIDENO.Util;

namespace PRIDENO.GIS.Util
{
    /// <summary>JSON转换</summary>
    public static class JsonConvert
    {
        /// <summary>反序列化JSON，不是有效JSON时返回默认值</summary>
        public static T DeserializeObject<T>(string json)
        {
            return json.DeserializeObject<T>();
        }
    }
}
