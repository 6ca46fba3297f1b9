namespace PRIDENO.Models.GIS.MapMessages
{
    /// <summary>消息参数基类</summary>
    public class MessageArgsBase
    {
    }
}
