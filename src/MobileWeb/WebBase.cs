/*
 * Abstract base for browser-backed views. Subclasses supply the events, the load wait and header
 * handling, and they set _browser. The base forwards navigation, reload and outgoing script calls
 * to that browser. Load, ReLoad and ClientSeedWeb all dereference _browser, so a subclass must
 * assign it before any of them is called.
 */
using Infrastructure.GIS;
using WebBrowsersLib;
using PRIDENO.Models.GIS.LggdMessages;
using PRIDENO.Models.GIS.MapMessages;
using PRIDENO.Models.GIS.MobileViedeo;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PRIDENO.GIS.MobileWeb
{
    /// <summary>
    /// 地图基类
    /// </summary>
    public abstract class WebBase : IWeb, IWebBase
    {
        /// <summary>
        ///  表示是否显示错误界面
        /// </summary>
        public abstract bool IsShowErrorUI { get; set; }
        /// <summary>
        /// 浏览器对象
        /// </summary>
        protected IWebBrowser _browser;

        public abstract object UI { get; }

        public async virtual Task Init()
        {
            // Returns after an empty delegate runs on the thread pool; subclasses may override it
            // to do real setup.
            await Task.Run(() =>
            {
            });
        }

        public virtual void Load(string uri)
        {
            _browser.Navigate(uri);
        }

        public void ReLoad(bool ignoreCache)
        {
            _browser.ReLoad(ignoreCache);
        }

        public abstract event Action<IWeb, WebMessageType, MessageArgsBase> Message;
        public abstract event Action<IWebBase> ReloadEvent;
        public abstract event Action<string> NewWindowEvent;

        public abstract void BrowserFocus();

        /// <summary>
        /// In both subclasses the returned task finishes once the view counts as loaded, and action
        /// runs only on a true result.
        /// </summary>
        public abstract Task<bool> GetMapLoadedAsync(Action action = null);

        /// <summary>
        /// Request头处理，控制Accept-Encoding请求头
        /// </summary>
        /// <param name="keyValueHeaders"></param>
        public abstract void RequestHandler(Dictionary<string, string> keyValueHeaders);

        /// <summary>
        /// 地图同屏操作控制
        /// </summary>
        /// <param name="json"></param>
        public abstract void MapSynchronousControl(string json);

        /// <summary>
        ///视频回放控制数据
        /// </summary>
        /// <param name="json"></param>
        public abstract void TrackQuerySeedInfo(string json);
        

        /// <summary>
        ///客户端向WEB发送消息
        /// </summary>
        public virtual void ClientSeedWeb(ClientMessageCmd cmd, string json)
        {
            // The name text of the enum member, for example "PanSeedMessage", is passed as the
            // first argument, and json is passed unchanged.
            _browser.ExecuteJsAsync(cmd.ToString(), json);
        }
    }
}
