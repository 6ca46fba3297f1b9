/*
 * Lets any object raise a desktop alert through RuntimeData.NotificationService; sender is
 * ignored, and the call throws if no service is set.
 */
namespace Infrastructure
{
    /// <summary>桌面提示扩展方法</summary>
    public static class NotificationExtensions
    {
        /// <summary>弹出桌面提示</summary>
        public static void DesktopAlert(this object sender, string title, string message = null, string detail = null)
        {
            RuntimeData.NotificationService.Alert(title, message, detail);
        }
    }
}
