/*
 * Tests MobileWeb by writing a page whose lines call MobileVideo.OnScriptCall with a JSON string
 * and loading it through PlainWebBrowser. The events raised during the load are collected in
 * _messages, and the alerts and restarts sent to the host go to RecordingServices. xUnit builds a
 * new instance for each test, so every test starts with a fresh view, message list and services.
 * Dispose clears the WebProxy key so that its logging does not carry over into later tests.
 */
using Infrastructure;
using Infrastructure.GIS;
using Newtonsoft.Json;
using PRIDENO.GIS.MobileWeb.Messages;
using PRIDENO.Models.GIS.MapMessages;
using PRIDENO.Models.GIS.MobileViedeo;
using PRIDENO.Models.Login;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using WebBrowsersLib;
using Xunit;

namespace PRIDENO.GIS.Tests
{
    /// <summary>手机视频页：页面消息和客户端调用</summary>
    public class MobileWebTests : IDisposable
    {
        /// <summary>
        /// Qualified with the namespace name because PRIDENO.GIS.MobileWeb is both a namespace and
        /// the class name.
        /// </summary>
        private readonly MobileWeb.MobileWeb _web = new MobileWeb.MobileWeb(BrowserType.Default, null);
        /// <summary>
        /// Constructing this installs it as both host services in RuntimeData for the test.
        /// </summary>
        private readonly RecordingServices _services = new RecordingServices();
        private readonly List<(WebMessageType Type, MessageArgsBase Payload)> _messages = new List<(WebMessageType, MessageArgsBase)>();

        public MobileWebTests()
        {
            _web.Message += (sender, type, payload) => _messages.Add((type, payload));
        }

        public void Dispose()
        {
            RuntimeData.LocalCache.Remove("WebProxy");
        }

        private void Send(params string[] messages)
        {
            // JsonConvert.ToString quotes and escapes each message as a JSON string literal, so
            // the page line reads MobileVideo.OnScriptCall("{\"cmd\":4}"), and the browser passes
            // that string to OnScriptCall.
            _web.Load(TestSupport.WritePage(messages.Select(m => "MobileVideo.OnScriptCall(" + JsonConvert.ToString(m) + ")").ToArray()));
        }

        [Fact]
        public void LoginInfo_RaisesLoginModel_MissingUrlAlertsInstead()
        {
            // Both are LoginInfo (cmd 0) messages, and the second lacks url. The test expects one
            // event from the first message and only a missing-login alert from the second.
            Send("{\"cmd\":0,\"payload\":{\"sessionid\":\"s1\",\"url\":\"http://m\",\"severUrl\":\"http://v\"}}",
                "{\"cmd\":0,\"payload\":{\"sessionid\":\"s1\",\"severUrl\":\"http://v\"}}");
            var message = Assert.Single(_messages);
            Assert.Equal(WebMessageType.LoginInfo, message.Type);
            Assert.Equal("s1", ((LoginModel)message.Payload).SessionId);
            Assert.Equal("登录信息缺失，请重新登录！", Assert.Single(_services.Alerts)[0]);
        }

        [Theory]
        [InlineData(WebMessageType.RealtimeVideo, "{\"id\":\"v1\"}", typeof(VideoPlayModel))]
        [InlineData(WebMessageType.HistoryVideo, "{\"cameraId\":\"h1\"}", typeof(HistoryPlayModel))]
        [InlineData(WebMessageType.HrefNavigate, "{\"router\":\"r\"}", typeof(NavigateModulesModel))]
        [InlineData(WebMessageType.Screen, "{\"mdevType\":[\"video\"]}", typeof(ScreenInfoModel))]
        [InlineData(WebMessageType.MultiHistoryVideo, "{\"cameras\":[{\"cameraId\":\"h1\"}]}", typeof(HistoryQueryArrayModel))]
        public void PayloadMessages_RaiseTheirModel(WebMessageType type, string payload, Type model)
        {
            // cmd is the enum's numeric value; for example, RealtimeVideo gives
            // {"cmd":1,"payload":{"id":"v1"}}.
            Send("{\"cmd\":" + (int)type + ",\"payload\":" + payload + "}");
            var message = Assert.Single(_messages);
            Assert.Equal(type, message.Type);
            Assert.IsType(model, message.Payload);
        }

        [Theory]
        [InlineData(WebMessageType.CloseRealtimeVideos)]
        [InlineData(WebMessageType.MultipleRealtimeVideos)]
        public void VideoArrays_RaiseVideoPlayArray(WebMessageType type)
        {
            // CloseRealtimeVideos (2) and MultipleRealtimeVideos (7) both carry an array payload
            // and should yield one VideoPlayArrayModel with the ids in page order.
            Send("{\"cmd\":" + (int)type + ",\"payload\":[{\"id\":\"v1\"},{\"id\":\"v2\"}]}");
            var message = Assert.Single(_messages);
            Assert.Equal(type, message.Type);
            Assert.Equal(new[] { "v1", "v2" }, ((VideoPlayArrayModel)message.Payload).VideoPlays.Select(v => v.ID));
        }

        [Fact]
        public void LoginTimeout_ReloadsPage()
        {
            IWebBase sender = null;
            _web.ReloadEvent += web => sender = web;
            // cmd 4 is LoginTimeout, which should raise ReloadEvent with the MobileWeb itself as
            // sender.
            Send("{\"cmd\":4}");
            Assert.Same(_web, sender);
        }

        [Fact]
        public void TimedOut_AlertsAndRestartsWindow()
        {
            // cmd 6 is TimedOut, which should produce exactly one alert with a null detail and one
            // Restart request.
            Send("{\"cmd\":6}");
            Assert.Equal(new[] { "登录超时", "登录超时，请重新登录！", null }, Assert.Single(_services.Alerts));
            Assert.Equal(RestartArguments.Restart, Assert.Single(_services.Restarts));
        }

        [Fact]
        public void WebProxy_LogsEveryPageMessageOnlyWhenTrue()
        {
            // cmd 42 matches no message type, but it is still expected in the WebProxy log. With
            // the key unset, no log line appears; once it is "true", the raw JSON is logged to
            // standard error.
            Assert.DoesNotContain("WebToClientData", TestSupport.Capture(() => Send("{\"cmd\":42}")).Error);
            RuntimeData.LocalCache["WebProxy"] = "true";
            Assert.Contains("WebToClientData：{\"cmd\":42}", TestSupport.Capture(() => Send("{\"cmd\":42}")).Error);
        }

        [Fact]
        public void HostCalls_ReachPageFunctions()
        {
            // PlainWebBrowser prints each page function call as name(json). The expected names are
            // the ClientMessageCmd members, and the JSON passes through unchanged.
            var output = TestSupport.Capture(() =>
            {
                _web.MapSynchronousControl("{\"a\":1}");
                _web.TrackQuerySeedInfo("{\"b\":2}");
            }).Out;
            Assert.Equal(new[] { "VideoSynchronousControl({\"a\":1})", "PanSeedMessage({\"b\":2})" },
                output.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public async Task PageLoad_CompletesMapLoaded_RaisesNewWindowAndDownloadAlert()
        {
            string newWindow = null;
            _web.NewWindowEvent += url => newWindow = url;
            // The download path is resolved against the page's own URI, so "page.js" fetches the
            // page file itself and copies it into the temp folder.
            var page = TestSupport.WritePage("window.open(\"http://localhost/help\")", "window.download(\"page.js\")");
            // The wait is registered before Load, and a null action is accepted. WhenAny with a
            // 5-second delay makes a missing completion fail the test instead of hanging it.
            var loaded = _web.GetMapLoadedAsync(null);
            _web.Load(page);
            Assert.Same(loaded, await Task.WhenAny(loaded, Task.Delay(5000)));
            Assert.Equal("http://localhost/help", newWindow);
            Assert.Equal(new[] { "下载文件", "文件下载成功！", Path.Combine(Path.GetTempPath(), "page.js") }, Assert.Single(_services.Alerts));
        }

        [Fact]
        public void PageLoad_BeforeAnyWaitAndWithoutNewWindowHandler_StillCompletesLaterWait()
        {
            // No NewWindowEvent handler is attached here, and no script error may follow. A wait
            // requested after the load must already be complete, and the OpenWebBrowser wait
            // completes without any load.
            var errors = TestSupport.Capture(() => _web.Load(TestSupport.WritePage("window.open(\"http://localhost/help\")"))).Error;
            Assert.DoesNotContain("script error", errors);
            Assert.True(_web.GetMapLoadedAsync(null).IsCompleted);
            Assert.True(new MobileWeb.OpenWebBrowser().GetMapLoadedAsync(null).IsCompleted);
        }

        [Fact]
        public void UnknownCommandOrNotJson_RaisesNoMessage()
        {
            // An unknown cmd and a non-JSON string must raise no message, and no exception may
            // escape OnScriptCall to the page runner.
            var errors = TestSupport.Capture(() => Send("{\"cmd\":42,\"payload\":{}}", "not json")).Error;
            Assert.Empty(_messages);
            Assert.DoesNotContain("script error", errors);
        }
    }
}
