/*
 * Carries one historical-video request from the web page, and MobileWeb forwards it as a message
 * payload. Newtonsoft.Json binds each JSON key, such as "starttime" or "policeno", to a string
 * property. Times and the video type are kept as raw strings, and nothing here parses or checks
 * them, so any format the page sends is passed on unchanged.
 */
using PRIDENO.Models.GIS.MapMessages;
using Infrastructure.GIS;
using Newtonsoft.Json;
using PRIDENO.Models.GIS.MobileViedeo;

namespace PRIDENO.GIS.MobileWeb.Messages
{
    /// <summary>
    /// 历史视频
    /// </summary>
    public class HistoryPlayModel : ClientMessages
    {
        /// <summary>
        /// 摄像头
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string ID { get; set; }

        /// <summary>
        /// 摄像头
        /// </summary>
        [JsonProperty(PropertyName = "cameraId")]
        public string CameraId { get; set; }

        /// <summary>
        /// The key is spelled "gbcode" in all lower case here, while VideoPlayModel and
        /// NavigateModulesModel bind "gbCode".
        /// </summary>
        [JsonProperty(PropertyName = "gbcode")]
        public string GBCode { get; set; }

        /// <summary>
        /// 视点名称
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [JsonProperty(PropertyName = "starttime")]
        public string StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [JsonProperty(PropertyName = "endtime")]
        public string EndTime { get; set; }

        /// <summary>
        /// Bound from its own "time" key, separately from StartTime and EndTime, so the page may
        /// send any of the three.
        /// </summary>
        [JsonProperty(PropertyName = "time")]
        public string Time { get; set; }
        /// <summary>
        /// 终端号
        /// </summary>
        [JsonProperty(PropertyName = "policeno")]
        public string PoliceNo { get; set; }

        /// <summary>
        /// 视频类型
        /// 主视频0
        /// 子视频1
        /// 第三视频2
        /// </summary>
        [JsonProperty(PropertyName = "dvrType")]
        public string DvrType { get; set; }

        /// <summary>
        /// 使用名
        /// </summary>
        [JsonProperty(PropertyName = "userName")]
        public string UserName { get; set; }
    }
}
