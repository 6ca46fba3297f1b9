/*
 * Console implementation of the host notification service: each alert prints its title, message
 * and detail on one standard-output line.
 */
using Infrastructure;
using System;

namespace MapHost
{
    /// <summary>桌面提示写到标准输出</summary>
    public class ConsoleNotificationService : INotificationService
    {
        public void Alert(string title, string message, string detail = null)
        {
            Console.WriteLine($"alert: {title} | {message} | {detail}");
        }
    }
}
