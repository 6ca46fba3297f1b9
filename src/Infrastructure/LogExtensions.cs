/*
 * Logging extensions that write timestamped lines to standard error, naming the caller's runtime
 * type as the source.
 */
using System;

namespace Infrastructure
{
    /// <summary>日志扩展方法，写到标准错误</summary>
    public static class LogExtensions
    {
        /// <summary>记录调试信息</summary>
        public static void LogDebug(this object sender, string message)
        {
            // Called on a null sender, GetType throws NullReferenceException.
            Write("DEBUG", sender.GetType().FullName, message);
        }

        /// <summary>记录错误信息</summary>
        public static void LogError(this object sender, string message, string method)
        {
            // The source becomes type plus method, for example
            // "PRIDENO.GIS.ArcGISWeb.Map._objForScripting_ScriptCalling", as a map test expects.
            Write("ERROR", sender.GetType().FullName + "." + method, message);
        }

        private static void Write(string level, string source, string message)
        {
            Console.Error.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {level} {source} {message}");
        }
    }
}
