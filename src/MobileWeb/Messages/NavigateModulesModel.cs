using PRIDENO.Models.GIS.MapMessages;
using Infrastructure.GIS;
using Newtonsoft.Json;
using PRIDENO.Models.GIS.MobileViedeo;

namespace PRIDENO.GIS.MobileWeb.Messages
{
    /// <summary>
    /// 监控视频模块页面跳转
    /// </summary>
    public class NavigateModulesModel : ClientMessages
    {
        /// <summary>
        /// 摄像头ID
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string ID { get; set; }

        /// <summary>
        /// 国标编码
        /// </summary>
        [JsonProperty(PropertyName = "gbCode")]
        public string GBCode { get; set; }

        /// <summary>
        /// 跳转路由
        /// </summary>
        [JsonProperty(PropertyName = "router")]
        public string Router { get; set; }
    }
}
