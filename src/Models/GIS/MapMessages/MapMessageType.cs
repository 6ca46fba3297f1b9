namespace PRIDENO.Models.GIS.MapMessages
{
    /// <summary>地图消息类型</summary>
    public enum MapMessageType
    {
        /// <summary>打开实时视频</summary>
        OpenLiveVideo,

        /// <summary>回放视频</summary>
        PlaybackCamera,

        /// <summary>选中多个摄像头</summary>
        SelecteCameras,

        /// <summary>截取地图图片</summary>
        CaptureScreen,

        /// <summary>摄像头详情</summary>
        CameraDetails
    }
}
