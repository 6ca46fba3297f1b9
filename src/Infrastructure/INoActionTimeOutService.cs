using PRIDENO.Models.Login;

namespace Infrastructure
{
    /// <summary>无操作超时服务，由宿主程序提供</summary>
    public interface INoActionTimeOutService
    {
        /// <summary>重启窗口</summary>
        void RestartWindow(RestartArguments arguments);
    }
}
