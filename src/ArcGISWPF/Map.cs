/*
 * Presents the ArcGis map type through the IMap and IWebBase contracts and passes notifications
 * outward: a browser reload is raised again as ReloadEvent with this map as the sender, and map
 * messages reach Message subscribers through OnMessage.
 */
using Infrastructure.GIS;
using Infrastructure.Logging;
using WebBrowsersLib;
using PRIDENO.Models.GIS;
using PRIDENO.Models.GIS.LggdMessages;
using PRIDENO.Models.GIS.Overlays;
using PRIDENO.Models.GIS.Polylines;
using PRIDENO.Models.Video;
using PRIDENO.Models;
using PRIDENO.Util;
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using PRIDENO.Models.GIS.MapMessages;

namespace PRIDENO.GIS.ArcGISWPF
{
    partial class Map : IMap, IWebBase
    {
        /// <summary>
        /// 返回地图类型
        /// </summary>

        public MapType MapType => MapType.ArcGis;

        /// <summary>
        /// 消息事件
        /// </summary>
        public event Action<IMap, MapMessageType, MessageArgsBase> Message;

        /// <summary>
        /// Subscribers receive the map itself, not the browser, as the source of a reload.
        /// </summary>
        public event Action<IWebBase> ReloadEvent;
        public event Action<string> NewWindowEvent;
        /// <summary>
        /// 执行异步初始化
        /// </summary>
        /// <returns></returns>
        public async Task Init()
        {
            // Awaiting an empty delegate on the thread pool makes the task finish after one pool
            // hop, with no setup done.
            await Task.Run(() =>
            {
            });
        }
        /// <summary>
        /// 地图刷新
        /// </summary>
        private void _browser_ReloadEvent(IWebBrowser obj)
        {
            ReloadEvent?.Invoke(this);
        }
        public void Load(string uri)
        {

        }
        /// <summary>
        /// 刷新，页面重新绘制
        /// </summary>
        public void ReLoad(bool ignoreCache)
        {

        }
        public void PanTo(double lng, double lat, double zoom = 0)
        {
        }



        /// <summary>
        /// 向外触发地图消息
        /// </summary>
        protected virtual void OnMessage(IMap sender, MapMessageType type, MessageArgsBase args)
        {
            // The null-conditional call means raising a message with no subscribers has no effect.
            Message?.Invoke(sender, type, args);
        }
    }
}
