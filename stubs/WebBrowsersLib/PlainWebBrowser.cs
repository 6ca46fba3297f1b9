// 替身：内嵌浏览器库（渲染器，不在此重建）。无界面的浏览器：页面每行一条语句 name.method(JSON参数)。
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace WebBrowsersLib
{
    /// <summary>
    /// 无界面的浏览器：执行页面语句，页面函数调用写到标准输出
    /// </summary>
    internal class PlainWebBrowser : IWebBrowser
    {
        private static readonly Regex Statement = new Regex(@"^(\w+)\.(\w+)\((.*)\);?$");

        private readonly string _objectName;
        private readonly object _objectForScripting;

        public PlainWebBrowser(string objectName, object objectForScripting)
        {
            _objectName = objectName;
            _objectForScripting = objectForScripting;
        }

        public object UI => this;

        public bool IsShowErrorUI { get; set; }

        /// <summary>保存的请求头</summary>
        private Dictionary<string, string> Headers { get; set; }

        public event Action<IWebBrowser> ReloadEvent;
        public event Action<bool, string> DownLoadedEvent;
        public event Action<IWebBrowser> PageLoaded;
        public event Action<string> NewWindowEvent;

        /// <summary>读取本地页面，逐行执行语句，然后通知页面加载完成</summary>
        public void Navigate(string uri)
        {
            Uri page;
            if (!Uri.TryCreate(uri, UriKind.Absolute, out page))
            {
                page = new Uri(Path.GetFullPath(uri));
            }
            foreach (var line in File.ReadAllLines(page.LocalPath))
            {
                var statement = line.Trim();
                if (statement.Length == 0 || statement.StartsWith("//"))
                {
                    continue;
                }
                try
                {
                    Run(page, statement);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine($"script error: {statement}: {(ex.InnerException ?? ex).Message}");
                }
            }
            PageLoaded?.Invoke(this);
        }

        private void Run(Uri page, string statement)
        {
            var match = Statement.Match(statement);
            if (!match.Success)
            {
                throw new FormatException("not a statement name.method(args)");
            }
            var name = match.Groups[1].Value;
            var method = match.Groups[2].Value;
            var args = JArray.Parse("[" + match.Groups[3].Value + "]");
            if (name == _objectName)
            {
                var target = _objectForScripting.GetType().GetMethods()
                    .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Count);
                if (target == null)
                {
                    throw new MissingMethodException(name, method);
                }
                var values = target.GetParameters().Select((p, i) => args[i].ToObject(p.ParameterType)).ToArray();
                target.Invoke(_objectForScripting, values);
            }
            else if (name == "window" && method == "open")
            {
                NewWindowEvent?.Invoke((string)args[0]);
            }
            else if (name == "window" && method == "download")
            {
                Download(new Uri(page, (string)args[0]));
            }
            else
            {
                throw new MissingMethodException(name, method);
            }
        }

        /// <summary>下载到临时目录，结束时触发 DownLoadedEvent</summary>
        private void Download(Uri url)
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetFileName(url.LocalPath));
            try
            {
                using (var client = new WebClient())
                {
                    client.DownloadFile(url, path);
                }
            }
            catch (Exception ex)
            {
                DownLoadedEvent?.Invoke(false, ex.Message);
                return;
            }
            DownLoadedEvent?.Invoke(true, path);
        }

        public void ReLoad(bool ignoreCache)
        {
            ReloadEvent?.Invoke(this);
        }

        /// <summary>页面收到的函数调用写到标准输出</summary>
        public Task ExecuteJsAsync(string function, string json)
        {
            Console.WriteLine($"{function}({json})");
            return Task.CompletedTask;
        }

        public void RequestHandler(Dictionary<string, string> keyValueHeaders)
        {
            Headers = keyValueHeaders;
        }

        public void BrowserFocus()
        {
        }
    }
}
