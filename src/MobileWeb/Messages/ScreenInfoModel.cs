using PRIDENO.Models.GIS.MobileViedeo;
using Newtonsoft.Json;

namespace PRIDENO.GIS.MobileWeb.Messages
{
    /// <summary>
    /// Screen filter sent by the page: several device type keys at once plus one department id.
    /// </summary>
    public class ScreenInfoModel : ClientMessages
    {
        /// <summary>
        /// 设备类型
        /// receive 接受
        /// sent 发送
        /// all 全部
        /// video 视频 
        /// position  位置
        /// speak  讲话
        /// alarm 报警
        /// </summary>
        [JsonProperty(PropertyName = "mdevType")]
        public string[] MdevType { get; set; }
        /// <summary>
        /// 部门id
        /// </summary>
        [JsonProperty(PropertyName = "department")]
        public string Department { get; set; }
    }
}
