/*
 * The part of OpenWebBrowser that embeds no browser: UI is null, and Load passes the URI to
 * Process.Start for the system to open.
 */
using System.Diagnostics;

namespace PRIDENO.GIS.MobileWeb
{
    /// <summary>
    /// 用系统浏览器打开页面，不内嵌浏览器
    /// </summary>
    public partial class OpenWebBrowser
    {
        /// <summary>表示是否显示错误界面</summary>
        public override bool IsShowErrorUI { get; set; }

        /// <summary>无内嵌界面</summary>
        public override object UI => null;

        /// <summary>用系统浏览器打开页面</summary>
        public override void Load(string uri)
        {
            Process.Start(uri);
        }
    }
}
