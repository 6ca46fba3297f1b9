using Newtonsoft.Json;

namespace PRIDENO.GIS.MobileWeb.Messages
{
    /// <summary>
    /// 手机消息
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class MobileMessage<T> : MobileMessageBase
    {
        /// <summary>
        /// 负载数据
        /// </summary>
        [JsonProperty(PropertyName = "payload")]
        public T Payload { get; set; }
    }
}
