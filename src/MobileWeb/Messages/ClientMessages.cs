using PRIDENO.Models.GIS.MapMessages;

namespace PRIDENO.GIS.MobileWeb.Messages
{
    /// <summary>
    /// 客户端消息基类
    /// </summary>
    public class ClientMessages : MessageArgsBase
    {

    }
}
