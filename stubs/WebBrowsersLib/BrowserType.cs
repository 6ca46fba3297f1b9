// 替身：内嵌浏览器库（渲染器，不在此重建），只含本模块调用的成员。
namespace WebBrowsersLib
{
    /// <summary>浏览器类型</summary>
    public enum BrowserType
    {
        /// <summary>默认浏览器</summary>
        Default
    }
}
