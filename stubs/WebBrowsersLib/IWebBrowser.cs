// 替身：内嵌浏览器库（渲染器，不在此重建），只含本模块调用的成员。
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WebBrowsersLib
{
    /// <summary>浏览器接口</summary>
    public interface IWebBrowser
    {
        /// <summary>浏览器界面元素</summary>
        object UI { get; }

        /// <summary>是否显示错误界面</summary>
        bool IsShowErrorUI { get; set; }

        /// <summary>页面重新加载事件</summary>
        event Action<IWebBrowser> ReloadEvent;

        /// <summary>下载结束事件：是否成功，保存路径或错误信息</summary>
        event Action<bool, string> DownLoadedEvent;

        /// <summary>页面加载完成事件</summary>
        event Action<IWebBrowser> PageLoaded;

        /// <summary>弹出新窗口事件</summary>
        event Action<string> NewWindowEvent;

        /// <summary>打开页面</summary>
        void Navigate(string uri);

        /// <summary>重新加载页面</summary>
        void ReLoad(bool ignoreCache);

        /// <summary>调用页面脚本函数</summary>
        Task ExecuteJsAsync(string function, string json);

        /// <summary>设置请求头</summary>
        void RequestHandler(Dictionary<string, string> keyValueHeaders);

        /// <summary>获得焦点</summary>
        void BrowserFocus();
    }
}
