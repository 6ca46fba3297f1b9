namespace PRIDENO.Models.GIS.MobileViedeo
{
    /// <summary>客户端发给页面的指令，成员名即页面脚本函数名</summary>
    public enum ClientMessageCmd
    {
        /// <summary>地图同屏控制</summary>
        VideoSynchronousControl,

        /// <summary>轨迹回放数据</summary>
        PanSeedMessage
    }
}
