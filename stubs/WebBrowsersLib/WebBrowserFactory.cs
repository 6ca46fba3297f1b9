// 替身：内嵌浏览器库（渲染器，不在此重建），只含本模块调用的成员。
using System.Collections.Generic;

namespace WebBrowsersLib
{
    /// <summary>浏览器工厂</summary>
    public static class WebBrowserFactory
    {
        /// <summary>
        /// 创建浏览器；properties["objectForScripting"] 以 properties["objectName"] 为名暴露给页面脚本
        /// </summary>
        public static IWebBrowser CreateWebBrowser(BrowserType browserType, Dictionary<string, object> properties)
        {
            return new PlainWebBrowser(properties["objectName"].ToString(), properties["objectForScripting"]);
        }
    }
}
