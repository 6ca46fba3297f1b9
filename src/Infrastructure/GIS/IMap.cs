using PRIDENO.Models.GIS.MapMessages;
using System;

namespace Infrastructure.GIS
{
    /// <summary>地图接口</summary>
    public interface IMap
    {
        /// <summary>地图类型</summary>
        MapType MapType { get; }

        /// <summary>地图消息事件</summary>
        event Action<IMap, MapMessageType, MessageArgsBase> Message;

        /// <summary>地图平移到指定位置</summary>
        void PanTo(double lng, double lat, double zoom = 0);
    }
}
