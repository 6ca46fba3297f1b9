namespace Infrastructure
{
    /// <summary>桌面通知服务，由宿主程序提供</summary>
    public interface INotificationService
    {
        /// <summary>弹出桌面提示</summary>
        void Alert(string title, string message, string detail = null);
    }
}
