using PRIDENO.Models.GIS.MapMessages;
using Infrastructure.GIS;
using Newtonsoft.Json;
using PRIDENO.Models.GIS.MobileViedeo;

namespace PRIDENO.GIS.MobileWeb.Messages
{
    /// <summary>
    /// 实时视频
    /// </summary>
    public class VideoPlayModel : ClientMessages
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
        public string GbCode { get; set; }

        /// <summary>
        /// 视点名称
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// 具有权限的列表
        /// </summary>
        [JsonProperty(PropertyName = "func")]
        public string Func { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty(PropertyName = "xhMdevName")]
        public string XhMdevName { get; set; }

        /// <summary>
        /// 摄像头设备号
        /// </summary>
        [JsonProperty(PropertyName = "mdevCode")]
        public string MdevCode { get; set; }

        /// <summary>
        /// 摄像头编码
        /// </summary>
        [JsonProperty(PropertyName = "cameraId")]
        public string CameraId { get; set; }

        /// <summary>
        /// 视频类型
        /// 主视频0
        /// 子视频1
        /// 第三视频2
        /// </summary>
        [JsonProperty(PropertyName = "dvrType")]
        public string DvrType { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [JsonProperty(PropertyName = "xhMdevStatus")]
        public string XhMdevStatus { get; set; }

        /// <summary>
        /// 摄像头类型
        /// </summary>
        [JsonProperty(PropertyName = "xhMdevType")]
        public string XhMdevType { get; set; }

        /// <summary>
        /// 信号强度
        /// </summary>
        [JsonProperty(PropertyName = "xhMdevSignal")]
        public int XhMdevSignal { get; set; }

        /// <summary>
        /// 终端号
        /// </summary>
        [JsonProperty(PropertyName = "policeNo")]
        public string PoliceNo { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        [JsonProperty(PropertyName = "userName")]
        public string UserName { get; set; }

        /// <summary>
        /// 连接状态
        /// </summary>
        [JsonProperty(PropertyName = "signal")]
        public string Signal { get; set; }

        /// <summary>
        /// 系统版本
        /// </summary>
        [JsonProperty(PropertyName = "version")]
        public string Version { get; set; }

        /// <summary>
        /// 手机串号
        /// </summary>
        [JsonProperty(PropertyName = "imei")]
        public string IMEI { get; set; }

        /// <summary>
        /// 机构名称
        /// </summary>
        [JsonProperty(PropertyName = "fullName")]
        public string FullName { get; set; }
    }
}
