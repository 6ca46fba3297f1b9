/*
 * Console implementation of the host timeout service: a restart request is printed to standard
 * output and no window is restarted.
 */
using Infrastructure;
using PRIDENO.Models.Login;
using System;

namespace MapHost
{
    /// <summary>重启窗口写到标准输出</summary>
    public class ConsoleTimeOutService : INoActionTimeOutService
    {
        public void RestartWindow(RestartArguments arguments)
        {
            Console.WriteLine($"restart window: {arguments}");
        }
    }
}
