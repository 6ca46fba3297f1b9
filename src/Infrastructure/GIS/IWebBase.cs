using System;
using System.Threading.Tasks;

namespace Infrastructure.GIS
{
    /// <summary>浏览器视图公共接口</summary>
    public interface IWebBase
    {
        /// <summary>页面重新加载事件</summary>
        event Action<IWebBase> ReloadEvent;

        /// <summary>弹出新窗口事件</summary>
        event Action<string> NewWindowEvent;

        /// <summary>异步初始化</summary>
        Task Init();

        /// <summary>加载页面</summary>
        void Load(string uri);

        /// <summary>刷新页面</summary>
        void ReLoad(bool ignoreCache);
    }
}
