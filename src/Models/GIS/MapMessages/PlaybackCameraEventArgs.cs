namespace PRIDENO.Models.GIS.MapMessages
{
    /// <summary>回放视频参数</summary>
    public class PlaybackCameraEventArgs : MessageArgsBase
    {
        /// <summary>摄像头ID</summary>
        public string CameraId { get; set; }
    }
}
