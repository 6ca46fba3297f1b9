namespace PRIDENO.GIS.ArcGISWeb.MapMessages
{
    /// <summary>
    /// 从Web客户端获得的消息
    /// </summary>

    public enum MessageCmd
    {
        /// <summary>
        /// None, MapClick and MapLoaed take 0, 1 and 2 implicitly. Inserting a member before them
        /// shifts the wire values.
        /// </summary>
        None,
        /// <summary>
        /// 地图单击
        /// </summary>
        MapClick,
        /// <summary>
        /// Js -》 EXE 调用
        /// 地图加载完成通知事件
        /// </summary>
        MapLoaed,
        /// <summary>
        /// 实时视频打开
        /// </summary>
        OpenCameraRequest = 1000,
        /// <summary>
        /// 回放视频打开
        /// </summary>
        PlaybackCameraRequest = 1001,
        /// <summary>
        /// 点击地图选中多个设备的消息
        /// </summary>
        CamerasSelectionChanged = 1002,
        /// <summary>
        /// 处理包下载时显示下载进度
        /// </summary>
        DataPackageDownloadProgress = 1003,
        /// <summary>
        /// 跳转到另一模块应用
        /// </summary>
        JumpToModule = 1004,
        /// <summary>
        /// 保存勤务辖区关键区域数据
        /// </summary>
        SaveKeyAreaDataRequest = 1005,
        /// <summary>
        /// Js -》 EXE 调用
        /// 过卡查询请求
        /// </summary>
        KakouQueryRequest = 1006,
        /// <summary>
        /// 显示通知
        /// </summary>
        ShowNotification = 1007,
        /// <summary>
        /// 截取地图图片
        /// </summary>
        CaptureScreen =1008,
        /// <summary>
        /// 请求摄像头详情
        /// </summary>
        CameraDetails =1009,

    }
}
