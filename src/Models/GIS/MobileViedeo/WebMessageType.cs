namespace PRIDENO.Models.GIS.MobileViedeo
{
    /// <summary>页面发给客户端的消息类型</summary>
    public enum WebMessageType
    {
        /// <summary>登录信息</summary>
        LoginInfo,

        /// <summary>播放实时视频</summary>
        RealtimeVideo,

        /// <summary>关闭实时视频</summary>
        CloseRealtimeVideos,

        /// <summary>播放历史视频</summary>
        HistoryVideo,

        /// <summary>登录超时，刷新页面</summary>
        LoginTimeout,

        /// <summary>页面跳转</summary>
        HrefNavigate,

        /// <summary>超时，重启窗口</summary>
        TimedOut,

        /// <summary>播放多路实时视频</summary>
        MultipleRealtimeVideos,

        /// <summary>筛选条件</summary>
        Screen,

        /// <summary>批量播放历史视频</summary>
        MultiHistoryVideo
    }
}
