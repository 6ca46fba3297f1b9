using Newtonsoft.Json;

namespace PRIDENO.GIS.MobileWeb.Messages
{
    /// <summary>
    /// WEB消息
    /// </summary>
    class WebMessages
    {
    }
}
