/*
 * Console host for trying the web views without the desktop client. The first argument picks the
 * map, mobile or open view, and that view's Message, reload and new-window events are printed to
 * standard output. Console host services and the WebProxy setting are placed in RuntimeData before
 * any view is built. After that, each standard-input line runs one command (load, pan, sync, track
 * or reload) against the chosen view until input ends.
 */
using Infrastructure;
using Infrastructure.GIS;
using Newtonsoft.Json;
using PRIDENO.GIS.ArcGISWeb;
using PRIDENO.GIS.MobileWeb;
using System;
using System.Globalization;
using System.Threading.Tasks;
using WebBrowsersLib;

namespace MapHost
{
    /// <summary>
    /// 代替桌面客户端：创建视图，打印它的事件，从标准输入读命令
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Commands that need an argument after the command word; Run rejects them when the line
        /// has none. reload takes no argument, so it is not listed.
        /// </summary>
        private static readonly string[] Commands = { "load", "pan", "sync", "track" };

        public static int Main(string[] args)
        {
            // Set before any view is created so that alerts and restart requests coming from a
            // view go to the console.
            RuntimeData.NotificationService = new ConsoleNotificationService();
            RuntimeData.NoActionTimeOutService = new ConsoleTimeOutService();
            // Copied from the environment variable of the same name, so the cache holds null when
            // it is unset. The tests show the mobile view logs every page message to standard
            // error only when this value is "true".
            RuntimeData.LocalCache["WebProxy"] = Environment.GetEnvironmentVariable("WebProxy");

            WebMap map = null;
            WebBase web = null;
            // A missing first argument becomes null and falls through to the usage message with
            // exit code 2.
            switch (args.Length > 0 ? args[0] : null)
            {
                case "map":
                    map = WebMapFactory.CreateWebMap(BrowserType.Default);
                    // The map's Message event has a different sender type from the other views'
                    // event, so each view gets its own handler; both handlers print through Print.
                    map.Message += (sender, type, payload) => Print(type, payload);
                    break;
                case "mobile":
                    web = new MobileWeb(BrowserType.Default, null);
                    break;
                case "open":
                    web = new OpenWebBrowser();
                    break;
                default:
                    Console.Error.WriteLine("usage: MapHost map|mobile|open");
                    return 2;
            }
            if (web != null)
            {
                web.Message += (sender, type, payload) => Print(type, payload);
            }
            // Exactly one of map and web is set at this point, so view is whichever one was
            // created.
            IWebBase view = (IWebBase)map ?? web;
            // WebMap and WebBase each declare their own GetMapLoadedAsync, so the matching one is
            // chosen once here and passed to every command.
            Func<Action, Task<bool>> getLoaded = map != null ? (Func<Action, Task<bool>>)map.GetMapLoadedAsync : web.GetMapLoadedAsync;
            view.ReloadEvent += sender => Console.WriteLine("reloaded");
            view.NewWindowEvent += url => Console.WriteLine($"new window: {url}");

            string line;
            // Reads until end of input, at which point Main returns 0.
            while ((line = Console.ReadLine()) != null)
            {
                // Splits into at most two parts, the command word and the rest of the line
                // unchanged. For example, "pan 120.5 30.25 12" gives "pan" and "120.5 30.25 12".
                var words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                try
                {
                    Run(words[0], words.Length > 1 ? words[1] : null, view, map, web, getLoaded);
                }
                catch (Exception ex)
                {
                    // A failing command is printed and the loop continues with the next line, so
                    // one bad command does not end the session.
                    Console.WriteLine($"error: {ex.Message}");
                }
            }
            return 0;
        }

        private static void Run(string command, string rest, IWebBase view, WebMap map, WebBase web, Func<Action, Task<bool>> getLoaded)
        {
            if (rest == null && Array.IndexOf(Commands, command) >= 0)
            {
                throw new ArgumentException($"{command}: missing argument");
            }
            switch (command)
            {
                case "load":
                    // The returned task is not awaited; the callback prints "loaded" once the view
                    // reports the page as loaded.
                    getLoaded(() => Console.WriteLine("loaded"));
                    view.Load(rest);
                    break;
                case "pan":
                    // For example, "120.5 30.25" gives two numbers and zoom 0, and a third number
                    // sets the zoom.
                    var numbers = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    // Only the map view has PanTo, and at least a longitude and a latitude are
                    // required.
                    if (map == null || numbers.Length < 2)
                    {
                        throw new ArgumentException("pan <lng> <lat> [zoom], on the map view only");
                    }
                    map.PanTo(ParseNumber(numbers[0]), ParseNumber(numbers[1]), numbers.Length > 2 ? ParseNumber(numbers[2]) : 0);
                    break;
                case "sync":
                    // rest is handed to the page unchanged as the JSON argument.
                    MobileOnly(web).MapSynchronousControl(rest);
                    break;
                case "track":
                    MobileOnly(web).TrackQuerySeedInfo(rest);
                    break;
                case "reload":
                    view.ReLoad(true);
                    break;
                default:
                    throw new ArgumentException($"unknown command: {command}");
            }
        }

        private static WebBase MobileOnly(WebBase web)
        {
            if (web == null)
            {
                throw new ArgumentException("sync and track are for the mobile and open views");
            }
            return web;
        }

        private static double ParseNumber(string text)
        {
            // Invariant culture makes the dot the decimal separator on any machine locale. Text
            // that is not a number throws FormatException, which Main prints.
            return double.Parse(text, CultureInfo.InvariantCulture);
        }

        private static void Print(object type, object payload)
        {
            // type prints through ToString, for example an enum member name. The payload is
            // serialized to JSON, so a null payload prints as null.
            Console.WriteLine($"{type}: {JsonConvert.SerializeObject(payload)}");
        }
    }
}
