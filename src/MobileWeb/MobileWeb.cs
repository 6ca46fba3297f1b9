/*
 * Hosts a browser page and turns JSON calls from the page's script into typed messages. The
 * constructor puts a scripting bridge object into the browser parameters under the name
 * MobileVideo, creates the browser through WebBrowserFactory and subscribes to its events. Script
 * calls arrive at _objForScripting_ScriptCalling, which reads the cmd field first and then
 * deserializes the whole string again with the payload type that command needs before it raises
 * Message. GetMapLoadedAsync lets callers wait for the first PageLoaded, and outgoing commands go
 * to the page through ClientSeedWeb.
 */
using Infrastructure;
using Infrastructure.GIS;
using WebBrowsersLib;
using PRIDENO.GIS.MobileWeb.Messages;
using PRIDENO.Models.GIS.MapMessages;
using PRIDENO.Models.GIS.MobileViedeo;
using PRIDENO.Models.Login;
using PRIDENO.Util;
using PRIDENO.Models;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace PRIDENO.GIS.MobileWeb
{
    /// <summary>
    /// 手机监控视频地图
    /// </summary>
    public class MobileWeb : WebBase
    {
        /// <summary>
        /// Created with the view, so a PageLoaded event that comes before anyone waits still
        /// completes a later wait.
        /// </summary>
        private readonly TaskCompletionSource<bool> _tsMapLoaded = new TaskCompletionSource<bool>();
        /// <summary>
        /// Page script calls reach this class through the ScriptCalling event of this bridge
        /// object.
        /// </summary>
        private readonly ObjectForScripting _objForScripting;

        /// <summary>
        /// Reads and writes go straight to the browser, so the value is stored in _browser and not
        /// in this class.
        /// </summary>
        public override bool IsShowErrorUI
        {
            get { return _browser.IsShowErrorUI; }
            set { _browser.IsShowErrorUI = value; }
        }

        public MobileWeb(BrowserType browserType, Dictionary<string, object> parameter)
        {

            // The handler is attached before the browser is created, so the object is already
            // wired when it is handed over in the parameters.
            _objForScripting = new ArcGISWeb.ObjForScripting();
            _objForScripting.ScriptCalling += _objForScripting_ScriptCalling;
            // 初始化视频浏览器
            if (parameter == null)
            {
                // A null parameter map is replaced, so the two entries below can always be
                // written.
                parameter = new Dictionary<string, object>();
            }

            // The indexer replaces entries a reused dictionary already holds; a caller's dictionary
            // is modified in place.
            parameter["objectForScripting"] = _objForScripting;
            parameter["objectName"] = "MobileVideo";

            // The browser must exist before the subscriptions below, because each of them goes
            // through _browser.
            _browser = WebBrowserFactory.CreateWebBrowser(browserType, parameter);
            _browser.IsShowErrorUI = IsShowErrorUI;
            _browser.ReloadEvent += _browser_ReloadEvent;
            _browser.DownLoadedEvent += _browser_DownLoadedEvent;
            // 页面文档加载
            _browser.PageLoaded += _browser_PageLoaded;
            // 弹出窗口事件
            _browser.NewWindowEvent += _browser_NewWindowEvent;

        }

        private void _browser_NewWindowEvent(string obj)
        {
            NewWindowEvent?.Invoke(obj);
        }

        private void _browser_PageLoaded(IWebBrowser obj)
        {
            // TrySetResult makes repeated page loads harmless; only the first load completes it.
            _tsMapLoaded.TrySetResult(true);
        }

        /// <summary>
        /// Shows a desktop alert with the word for success or failure, plus the detail text the
        /// browser supplied.
        /// </summary>
        private void _browser_DownLoadedEvent(bool succeeded, string detail)
        {
            var returnMessage = succeeded ? "成功" : "失败";
            this.DesktopAlert("下载文件", $"文件下载{returnMessage}！", detail);
        }

        private void _browser_ReloadEvent(IWebBrowser obj)
        {
            ReloadEvent?.Invoke(this);
        }

        private void _objForScripting_ScriptCalling(string jsonParams)
        {
            // Raw JSON is logged only when the cached WebProxy value's text is exactly "true"; a
            // missing entry gives null and skips logging.
            if (RuntimeData.LocalCache["WebProxy"]?.ToString() == "true")
            {
                this.LogDebug($"WebToClientData：{jsonParams}");
            }

            // 转化为消息对象
            var msg = Util.JsonConvert.DeserializeObject<MobileMessageBase>(jsonParams);
            // A null result ends handling without raising any message.
            if (msg == null)
                return;

            // The base parse is used only to read cmd; each case parses jsonParams again as
            // MobileMessage<T> for its own payload type. Commands with no case fall to default and
            // are ignored.
            switch (msg.Command)
            {
                // 登录信息
                case WebMessageType.LoginInfo:
                    var loginMsg = Util.JsonConvert.DeserializeObject<MobileMessage<LoginModel>>(jsonParams);
                    var headerMaps = new Dictionary<string, string>();
                    // The login is rejected with an alert when the session id, the video server
                    // URL or the management URL is empty or whitespace; the null-conditional chain
                    // also covers a null message or a null payload.
                    if (string.IsNullOrWhiteSpace(loginMsg?.Payload?.SessionId)
                        || string.IsNullOrWhiteSpace(loginMsg?.Payload?.SeverUrl)
                        || string.IsNullOrWhiteSpace(loginMsg?.Payload?.ManagermentUrl))
                    {
                        this.DesktopAlert("登录信息缺失，请重新登录！");
                        return;
                    }
                    headerMaps.Add("sessionid", loginMsg.Payload.SessionId);
                    RequestHandler(new Dictionary<string, string>());
                    // 发出登录信息消息
                    Message?.Invoke(this, WebMessageType.LoginInfo, loginMsg.Payload);

                    break;
                // 播放实时视频
                case WebMessageType.RealtimeVideo:
                    var realtimeVideoMsg = Util.JsonConvert.DeserializeObject<MobileMessage<VideoPlayModel>>(jsonParams);
                    // 发出播放实时视频消息
                    Message?.Invoke(this, WebMessageType.RealtimeVideo, realtimeVideoMsg.Payload);
                    break;
                //关闭实时播放视频
                case WebMessageType.CloseRealtimeVideos:
                    // A JSON array payload is wrapped in a VideoPlayArrayModel so that it can
                    // travel as a MessageArgsBase, which a bare List is not.
                    var closeRealtimeVideosMsg = Util.JsonConvert.DeserializeObject<MobileMessage<List<VideoPlayModel>>>(jsonParams);
                    if (closeRealtimeVideosMsg == null)
                        return;
                    var videoPlay = new VideoPlayArrayModel();
                    videoPlay.VideoPlays = closeRealtimeVideosMsg.Payload;
                    Message?.Invoke(this, WebMessageType.CloseRealtimeVideos, videoPlay);
                    break;
                // 播放历史视频
                case WebMessageType.HistoryVideo:
                    var historyVideoMsg = Util.JsonConvert.DeserializeObject<MobileMessage<HistoryPlayModel>>(jsonParams);
                    // 发出播放历史视频消息
                    Message?.Invoke(this, WebMessageType.HistoryVideo, historyVideoMsg.Payload);
                    break;
                // 登录超时
                case WebMessageType.LoginTimeout:
                    // A LoginTimeout reloads the page and bypasses the cache, and no message is
                    // raised.
                    _browser.ReLoad(true);
                    break;
                // 页面跳转
                case WebMessageType.HrefNavigate:
                    var navigateMsg = Util.JsonConvert.DeserializeObject<MobileMessage<NavigateModulesModel>>(jsonParams);
                    Message?.Invoke(this, WebMessageType.HrefNavigate, navigateMsg.Payload);
                    break;
                case WebMessageType.TimedOut:
                    // Unlike LoginTimeout, TimedOut alerts the user and then restarts the window
                    // through the shared no-action time-out service.
                    RuntimeData.NotificationService.Alert("登录超时", "登录超时，请重新登录！");
                    RuntimeData.NoActionTimeOutService.RestartWindow(RestartArguments.Restart);
                    break;
                // 播放多路实时视频
                case WebMessageType.MultipleRealtimeVideos:
                    // Wrapped the same way as CloseRealtimeVideos; a missing payload list becomes
                    // a null VideoPlays.
                    var realtimeVideosMsg = Util.JsonConvert.DeserializeObject<MobileMessage<List<VideoPlayModel>>>(jsonParams);
                    if (realtimeVideosMsg == null)
                        return;
                    var videoPlayArray = new VideoPlayArrayModel();
                    videoPlayArray.VideoPlays = realtimeVideosMsg.Payload;
                    Message?.Invoke(this, WebMessageType.MultipleRealtimeVideos, videoPlayArray);
                    break;
                case WebMessageType.Screen:
                    var screenInfoMsg = Util.JsonConvert.DeserializeObject<MobileMessage<ScreenInfoModel>>(jsonParams);
                    Message?.Invoke(this, WebMessageType.Screen, screenInfoMsg.Payload);
                    break;
                //播批量放历史视频
                case WebMessageType.MultiHistoryVideo:
                    var multiHistoryVideoMsg = Util.JsonConvert.DeserializeObject<MobileMessage<HistoryQueryArrayModel>>(jsonParams);
                    Message?.Invoke(this, WebMessageType.MultiHistoryVideo, multiHistoryVideoMsg.Payload);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// The host places the browser's own UI object in its layout.
        /// </summary>
        public override object UI => _browser.UI;

        /// <summary>
        /// 事件
        /// </summary>
        public override event Action<IWeb, WebMessageType, MessageArgsBase> Message;
        public override event Action<IWebBase> ReloadEvent;
        public override event Action<string> NewWindowEvent;

        public override void BrowserFocus()
        {
            _browser.BrowserFocus();
        }

        /// <summary>
        /// Only PageLoaded ever sets a result, and it sets true, so action runs once the page has
        /// loaded; a caller that waits after the load finishes at once.
        /// </summary>
        public override async Task<bool> GetMapLoadedAsync(Action action)
        {
            // Every caller waits on the same source, so all of them are completed by the load.
            var result = await _tsMapLoaded.Task;

            if (result)
            {
                action?.Invoke();
            }

            return result;
        }

        /// <summary>
        /// Request头处理，控制Accept-Encoding请求头
        /// </summary>
        /// <param name="keyValueHeaders"></param>
        public override void RequestHandler(Dictionary<string, string> keyValueHeaders)
        {
            _browser.RequestHandler(keyValueHeaders);
        }

        /// <summary>
        /// 地图同屏操作控制
        /// </summary>
        /// <param name="json"></param>
        public override void MapSynchronousControl(string json)
        {
            // 调用判断
            ClientSeedWeb(ClientMessageCmd.VideoSynchronousControl, json);
        }
        /// <summary>
        /// Sends the json to the page as the PanSeedMessage command.
        /// </summary>
        public override void TrackQuerySeedInfo(string json)
        {//轨迹回放控制
            ClientSeedWeb(ClientMessageCmd.PanSeedMessage, json);
        }
    }
}
