/*
 * Creates a WebMap; every browser type yields a Map built with that type.
 */
using WebBrowsersLib;

namespace PRIDENO.GIS.ArcGISWeb
{
    /// <summary>
    /// Web地图工厂
    /// </summary>
    public static class WebMapFactory
    {
        /// <summary>创建指定浏览器类型的Web地图</summary>
        public static WebMap CreateWebMap(BrowserType browserType)
        {
            return new Map(browserType);
        }
    }
}
