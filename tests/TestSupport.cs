/*
 * Test helpers. WritePage writes page lines to page.js in a fresh random temp folder, so files
 * beside the page are per test and relative downloads resolve there. Capture swaps Console.Out and
 * Console.Error for StringWriters around an action and restores them afterwards.
 */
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
            // GetRandomFileName only generates a name; the folder is created on the next line.
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            var page = Path.Combine(folder, "page.js");
            File.WriteAllLines(page, lines);
            return page;
        }

        /// <summary>截取 action 写到标准输出和标准错误的内容</summary>
        public static (string Out, string Error) Capture(Action action)
        {
            var (output, error) = (Console.Out, Console.Error);
            var (outWriter, errorWriter) = (new StringWriter(), new StringWriter());
            Console.SetOut(outWriter);
            Console.SetError(errorWriter);
            try
            {
                action();
            }
            finally
            {
                // Restoring in finally keeps the console usable for later tests even when the
                // action throws; in that case the exception propagates and nothing is returned.
                Console.SetOut(output);
                Console.SetError(error);
            }
            return (outWriter.ToString(), errorWriter.ToString());
        }
    }
}
