/*
 * Test implementation of both host services. It records each alert as a [title, message, detail]
 * array and each restart argument. The constructor installs the instance in the static
 * RuntimeData, so the most recently created instance receives all calls. Because this state is
 * shared, the assembly turns off parallel test runs.
 */
using Infrastructure;
using PRIDENO.Models.Login;
using System.Collections.Generic;

namespace PRIDENO.GIS.Tests
{
    /// <summary>记录提示和重启请求的宿主服务</summary>
    internal class RecordingServices : INotificationService, INoActionTimeOutService
    {
        public List<string[]> Alerts { get; } = new List<string[]>();

        public List<RestartArguments> Restarts { get; } = new List<RestartArguments>();

        public RecordingServices()
        {
            RuntimeData.NotificationService = this;
            RuntimeData.NoActionTimeOutService = this;
        }

        public void Alert(string title, string message, string detail = null)
        {
            Alerts.Add(new[] { title, message, detail });
        }

        public void RestartWindow(RestartArguments arguments)
        {
            Restarts.Add(arguments);
        }
    }
}
