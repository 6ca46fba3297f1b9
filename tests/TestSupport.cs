using System;
using System.IO;

namespace PRIDENO.GIS.Tests
{
    /// <summary>写测试页面、截取控制台输出</summary>
    internal static class TestSupport
    {
        /// <summary>在新的临时目录写页面，返回页面路径</summary>
        public static string WritePage(params string[] lines)
        {
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            var page = Path.Combine(folder, "page.js");
            File.WriteAllLines(page, lines);
            return page;
        }

        /// <summary>截取 action 写到标准输出的内容</summary>
        public static string CaptureOut(Action action)
        {
            var original = Console.Out;
            var writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(original);
            }
            return writer.ToString();
        }

        /// <summary>截取 action 写到标准错误的内容</summary>
        public static string CaptureError(Action action)
        {
            var original = Console.Error;
            var writer = new StringWriter();
            Console.SetError(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetError(original);
            }
            return writer.ToString();
        }
    }
}
