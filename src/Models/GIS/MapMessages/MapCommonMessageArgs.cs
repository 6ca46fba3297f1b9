namespace PRIDENO.Models.GIS.MapMessages
{
    /// <summary>地图通用消息参数</summary>
    public class MapCommonMessageArgs : MessageArgsBase
    {
        /// <summary>摄像头ID</summary>
        public string CameraId { get; set; }
    }
}
