using PRIDENO.Models.GIS.MapMessages;
using Infrastructure.GIS;
using System.Collections.Generic;
using Newtonsoft.Json;
using PRIDENO.Models.GIS.MobileViedeo;

namespace PRIDENO.GIS.MobileWeb.Messages
{
    /// <summary>
    /// 播批量放历史视频
    /// </summary>
    public class HistoryQueryArrayModel : ClientMessages
    {
        /// <summary>
        /// 摄像头
        /// </summary>
        [JsonProperty(PropertyName = "cameras")]
        public List<HistoryPlayModel> Cameras { get; set; }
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
    }
}
