/*
 * Shared base for the web map views. It holds an embedded browser in _browser and forwards page
 * loads and reloads to it. It also sends pan requests to the page as a script function call with a
 * JSON argument. Subclasses supply the UI, map type, events, focus handling and the wait for map
 * loading.
 */
using Infrastructure.GIS;
using Newtonsoft.Json;
using PRIDENO.GIS.ArcGISWeb.MapMessages;
using PRIDENO.Models.GIS.MapMessages;
using System;
using System.Threading.Tasks;
using WebBrowsersLib;

namespace PRIDENO.GIS.ArcGISWeb
{
    /// <summary>
    /// Web地图基类
    /// </summary>
    public abstract class WebMap : IMap, IWebBase
    {
        /// <summary>浏览器对象</summary>
        protected IWebBrowser _browser;

        /// <summary>浏览器界面元素</summary>
        public abstract object UI { get; }

        /// <summary>地图类型</summary>
        public abstract MapType MapType { get; }

        public abstract event Action<IMap, MapMessageType, MessageArgsBase> Message;
        public abstract event Action<IWebBase> ReloadEvent;
        public abstract event Action<string> NewWindowEvent;

        /// <summary>获得焦点</summary>
        public abstract void BrowserFocus();

        /// <summary>等待地图加载完成，完成后执行 action</summary>
        public abstract Task<bool> GetMapLoadedAsync(Action action);

        /// <summary>异步初始化</summary>
        public async virtual Task Init()
        {
            // Completes after an empty thread-pool task and does no work; overrides can put real
            // setup here.
            await Task.Run(() =>
            {
            });
        }

        /// <summary>加载页面</summary>
        public virtual void Load(string uri)
        {
            _browser.Navigate(uri);
        }

        /// <summary>刷新页面</summary>
        public void ReLoad(bool ignoreCache)
        {
            _browser.ReLoad(ignoreCache);
        }

        /// <summary>地图平移到指定位置</summary>
        public void PanTo(double lng, double lat, double zoom = 0)
        {
            var msg = new PanToMsg() { Lng = lng, Lat = lat, Zoom = zoom };
            // The page function is named after the PanTo command, and its argument is the
            // serialized PanToMsg; the tests read the keys lng, lat and zoom. The returned task is
            // not awaited, so PanTo returns before the page call completes.
            _browser.ExecuteJsAsync(ClientMessages.MessageCmd.PanTo.ToString(), JsonConvert.SerializeObject(msg));
        }
    }
}
