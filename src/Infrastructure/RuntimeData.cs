using System.Collections;

namespace Infrastructure
{
    /// <summary>全局运行数据</summary>
    public static class RuntimeData
    {
        /// <summary>本地缓存，缺少的键读出 null</summary>
        public static Hashtable LocalCache { get; } = new Hashtable();

        /// <summary>桌面通知服务</summary>
        public static INotificationService NotificationService { get; set; }

        /// <summary>无操作超时服务</summary>
        public static INoActionTimeOutService NoActionTimeOutService { get; set; }
    }
}
