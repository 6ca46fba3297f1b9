namespace PRIDENO.GIS.ProcessMap
{
    /// <summary>用于跨进程间通讯的进地图程消息类型</summary>
    public enum IsoMsgType
    {
        /// <summary>启动</summary>
        Start,

        /// <summary>加载地图界面</summary>
        LoadUI,

        /// <summary>加载地图</summary>
        LoadMap,

        /// <summary>启动iframe</summary>
        LoadIE,
    }
}
