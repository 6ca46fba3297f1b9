using PRIDENO.Models.GIS.MobileViedeo;
using Newtonsoft.Json;

namespace PRIDENO.GIS.MobileWeb.Messages
{
    /// <summary>
    /// 手机消息基类
    /// </summary>
    public class MobileMessageBase
    {
        /// <summary>
        /// 消息命令类型
        /// </summary>
        [JsonProperty(PropertyName = "cmd")]
        public WebMessageType Command { get; set; }
    }
}
