using PRIDENO.Models.GIS.MapMessages;
using Infrastructure.GIS;
using System.Collections.Generic;
using Newtonsoft.Json;
using PRIDENO.Models.GIS.MobileViedeo;

namespace PRIDENO.GIS.MobileWeb.Messages
{
    /// <summary>
    /// 实时视频
    /// </summary>
    public class VideoPlayArrayModel : ClientMessages
    {
        /// <summary>
        /// 视频集合
        /// </summary>
        public List<VideoPlayModel> VideoPlays { get; set; }
    }
}
