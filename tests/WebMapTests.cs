/*
 * Tests the map built by WebMapFactory by loading pages whose statements call the script object
 * named cef or window functions. Every Message event is collected, and standard output and
 * standard error are captured where needed. Each test gets a new map because xUnit builds a new
 * instance for every test.
 */
using Infrastructure.GIS;
using Newtonsoft.Json.Linq;
using PRIDENO.GIS.ArcGISWeb;
using PRIDENO.Models.GIS.MapMessages;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using WebBrowsersLib;
using Xunit;

namespace PRIDENO.GIS.Tests
{
    /// <summary>Web地图：页面调用和客户端调用</summary>
    public class WebMapTests
    {
        private readonly WebMap _map = WebMapFactory.CreateWebMap(BrowserType.Default);
        private readonly List<(MapMessageType Type, MessageArgsBase Args)> _messages = new List<(MapMessageType, MessageArgsBase)>();

        public WebMapTests()
        {
            _map.Message += (sender, type, args) => _messages.Add((type, args));
        }

        private (MapMessageType Type, MessageArgsBase Args) SingleMessage(string statement)
        {
            // Loads a one-statement page and asserts that exactly one Message was raised.
            _map.Load(TestSupport.WritePage(statement));
            return Assert.Single(_messages);
        }

        [Fact]
        public void ShowEquipmentInformation_RaisesCameraDetails()
        {
            // showEquipmentInformation with a camera id should raise CameraDetails carrying that
            // id.
            var message = SingleMessage("cef.showEquipmentInformation(\"cam-7\")");
            Assert.Equal(MapMessageType.CameraDetails, message.Type);
            Assert.Equal("cam-7", ((MapCommonMessageArgs)message.Args).CameraId);
        }

        [Fact]
        public void SelectReal_RaisesSelecteCamerasWithoutEmptyIds()
        {
            // Five arguments are passed because PlainWebBrowser matches a method by name and
            // argument count. "c1,,c2," should yield ["c1","c2"], with empty ids dropped.
            var message = SingleMessage("cef.selectReal(\"c1,,c2,\", \"\", \"\", \"\", \"\")");
            Assert.Equal(MapMessageType.SelecteCameras, message.Type);
            Assert.Equal(new[] { "c1", "c2" }, ((SelecteCamerasEventArgs)message.Args).CameraIds);
        }

        [Fact]
        public void SelectReplay_RaisesPlaybackCameraWithoutTrailingComma()
        {
            // A single id with a trailing comma, "c9,", should give CameraId "c9".
            var message = SingleMessage("cef.selectReplay(\"c9,\", \"\", \"\", \"\", \"\")");
            Assert.Equal(MapMessageType.PlaybackCamera, message.Type);
            Assert.Equal("c9", ((PlaybackCameraEventArgs)message.Args).CameraId);
        }

        [Fact]
        public void PrintScreen_RaisesCaptureScreen()
        {
            Assert.Equal(MapMessageType.CaptureScreen, SingleMessage("cef.printScreen()").Type);
        }

        [Fact]
        public void OpenCameraRequest_RaisesOpenLiveVideo()
        {
            // The C# escapes produce the page argument "{\"cmd\":1000,\"cameraId\":\"live-3\"}",
            // which OnScriptCall should map to OpenLiveVideo.
            var message = SingleMessage("cef.OnScriptCall(\"{\\\"cmd\\\":1000,\\\"cameraId\\\":\\\"live-3\\\"}\")");
            Assert.Equal(MapMessageType.OpenLiveVideo, message.Type);
            Assert.Equal("live-3", ((OpenLiveVideoEventArgs)message.Args).CameraId);
        }

        [Fact]
        public async Task LoadEnd_CompletesMapLoadedAndRunsAction_OtherEventsDoNot()
        {
            var ran = false;
            // The wait is registered first with an action. A "ready" event must not complete it,
            // while a later "loadend" on the same map completes it with true and runs the action.
            var loaded = _map.GetMapLoadedAsync(() => ran = true);
            _map.Load(TestSupport.WritePage("cef.events(\"ready\")"));
            Assert.False(loaded.IsCompleted);
            _map.Load(TestSupport.WritePage("cef.events(\"loadend\")"));
            Assert.Same(loaded, await Task.WhenAny(loaded, Task.Delay(5000)));
            Assert.True(await loaded);
            Assert.True(ran);
        }

        [Fact]
        public async Task LoadEnd_BeforeAnyWait_StillCompletesLaterWait()
        {
            // loadend arrives with no waiter and must raise no script error; a wait requested
            // afterwards is already complete with true.
            var errors = TestSupport.Capture(() => _map.Load(TestSupport.WritePage("cef.events(\"loadend\")"))).Error;
            Assert.DoesNotContain("script error", errors);
            var loaded = _map.GetMapLoadedAsync(null);
            Assert.True(loaded.IsCompleted && await loaded);
        }

        [Fact]
        public void PanTo_CallsPagePanToWithPosition()
        {
            // PlainWebBrowser prints PanTo({json}). The JSON is cut out between "PanTo(" and the
            // closing parenthesis, and its lng, lat and zoom are checked.
            var output = TestSupport.Capture(() => _map.PanTo(120.5, 30.25, 12)).Out.Trim();
            Assert.StartsWith("PanTo(", output);
            var msg = JObject.Parse(output.Substring("PanTo(".Length).TrimEnd(')'));
            Assert.Equal(120.5, (double)msg["lng"]);
            Assert.Equal(30.25, (double)msg["lat"]);
            Assert.Equal(12, (double)msg["zoom"]);
        }

        [Fact]
        public void Download_AlertsSuccessWithPathOrFailure()
        {
            // A new RecordingServices is installed for this test alone, because only this test
            // checks alerts.
            var services = new RecordingServices();
            var page = TestSupport.WritePage("window.download(\"data.bin\")", "window.download(\"missing.bin\")");
            // data.bin is created beside the page, so the first download succeeds and its alert
            // detail is the path of the copy. missing.bin does not exist, so the second download
            // gives a failure alert.
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(page), "data.bin"), "x");
            _map.Load(page);
            Assert.Equal(2, services.Alerts.Count);
            Assert.Equal(new[] { "下载文件", "文件下载成功！" }, new[] { services.Alerts[0][0], services.Alerts[0][1] });
            Assert.True(File.Exists(services.Alerts[0][2]));
            Assert.Equal("文件下载失败！", services.Alerts[1][1]);
        }

        [Fact]
        public void ReLoad_RaisesReloadEventWithMap()
        {
            IWebBase sender = null;
            _map.ReloadEvent += map => sender = map;
            // The map should re-raise the browser's reload with itself as sender.
            _map.ReLoad(true);
            Assert.Same(_map, sender);
        }

        [Fact]
        public void CallsWithoutJsonOrKnownCommand_RaiseNoMessage()
        {
            // The three calls are not JSON, an unknown cmd 4242, and cmd 1. None of them may raise
            // a message, at least one must log an ERROR from the map's script handler, and none
            // may surface as a script error.
            var errors = TestSupport.Capture(() => _map.Load(TestSupport.WritePage(
                "cef.OnScriptCall(\"not json\")",
                "cef.OnScriptCall(\"{\\\"cmd\\\":4242}\")",
                "cef.OnScriptCall(\"{\\\"cmd\\\":1}\")"))).Error;
            Assert.Empty(_messages);
            Assert.Contains("ERROR PRIDENO.GIS.ArcGISWeb.Map._objForScripting_ScriptCalling", errors);
            Assert.DoesNotContain("script error", errors);
        }
    }
}
