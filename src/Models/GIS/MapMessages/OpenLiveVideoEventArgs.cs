namespace PRIDENO.Models.GIS.MapMessages
{
    /// <summary>打开实时视频参数</summary>
    public class OpenLiveVideoEventArgs : MessageArgsBase
    {
        /// <summary>摄像头ID</summary>
        public string CameraId { get; set; }
    }
}
