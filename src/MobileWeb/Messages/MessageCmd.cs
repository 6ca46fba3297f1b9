namespace PRIDENO.GIS.MobileWeb.Messages
{
    /// <summary>消息指令类型</summary>
    public enum MessageCmd
    {
        /// <summary>无指令</summary>
        None,

        /// <summary>单警地图同步控制</summary>
        MapSynchronousControl,

        /// <summary>获取国标码</summary>
        GetGbCode
    }
}
