using System;

namespace PRIDENO.Models.GIS.MapMessages
{
    /// <summary>回放视频参数</summary>
    public class PlaybackCameraEventArgs : MessageArgsBase
    {
        /// <summary>摄像头ID</summary>
        public string CameraId { get; set; }

        /// <summary>回放开始时间</summary>
        public DateTime Begin { get; set; }

        /// <summary>回放结束时间</summary>
        public DateTime End { get; set; }
    }
}
