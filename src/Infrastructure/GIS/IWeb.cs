using PRIDENO.Models.GIS.MapMessages;
using PRIDENO.Models.GIS.MobileViedeo;
using System;

namespace Infrastructure.GIS
{
    /// <summary>Web页面接口</summary>
    public interface IWeb
    {
        /// <summary>页面消息事件</summary>
        event Action<IWeb, WebMessageType, MessageArgsBase> Message;
    }
}
