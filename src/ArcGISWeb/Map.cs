/*
 * Hosts a web map in a browser control and turns JSON strings from the page into typed map events.
 * The constructor builds the V20 scripting object, subscribes to its ScriptCalling event and
 * passes it to the browser factory. Each incoming string is read first for its cmd, then read
 * again as the matching MapMessages type for commands that carry data, and Message is raised. A
 * MapLoaed command completes a shared task that GetMapLoadedAsync awaits, so callers can hold work
 * until the page reports it has loaded. Browser reloads are relayed as this map's ReloadEvent, and
 * download results are shown through DesktopAlert.
 */
using Infrastructure;
using Infrastructure.GIS;
using IsolationCore;
using IsolationCore.GIS;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WebBrowsersLib;
using PRIDENO.GIS.ArcGISWeb.MapMessages;
using PRIDENO.Log;
using PRIDENO.Models.GIS.MapMessages;
using PRIDENO.Util;
using System.Windows.Interop;
using System.Windows;

namespace PRIDENO.GIS.ArcGISWeb
{
    internal class Map : WebMap
    {
        /// <summary>
        /// Completed only by a MapLoaed message, and in this class only with true. Until that
        /// message arrives, every GetMapLoadedAsync call stays pending.
        /// </summary>
        private readonly TaskCompletionSource<bool> _tsMapLoaded = new TaskCompletionSource<bool>();

        /// <summary>调用web的接口</summary>
        private readonly ObjForScripting _objForScripting;

        /// <summary>
        /// The scripting object and its handler are set up before the browser exists, so the
        /// handler is attached before the page can call in.
        /// </summary>
        public Map(BrowserType browserType)
        {
            //创建浏览器
            
            _objForScripting = new ObjForV20Scripting(browserType);
            _objForScripting.ScriptCalling += _objForScripting_ScriptCalling;
            var properties = new Dictionary<string, object>();
            // The scripting object and the name "cef" reach the browser only through this property
            // bag, so the keys must be the ones the factory reads.
            properties.Add("objectForScripting", _objForScripting);
            properties.Add("objectName", "cef");
            _browser = WebBrowserFactory.CreateWebBrowser(browserType,properties);
            _browser.ReloadEvent += _browser_ReloadEvent;
            _browser.DownLoadedEvent += _browser_DownLoadedEvent;

        }

        /// <summary>
        /// Builds the alert text from the success flag and passes the browser's detail string
        /// through unchanged.
        /// </summary>
        private void _browser_DownLoadedEvent(bool succeeded, string detail)
        {
            string msg = succeeded ? "成功" : "失败";
            this.DesktopAlert("下载文件","文件下载"+msg+"！",detail);
        }

        private void _browser_ReloadEvent(IWebBrowser obj)
        {
            // Re-raised with this Map as the sender, so subscribers get the map and not the inner
            // browser.
            ReloadEvent?.Invoke(this);
        }

        /// <summary>
        /// Parsing happens twice: MessageBase reads only "cmd", then the same JSON is read again as
        /// the type that matches that command. A null result from the first read is logged and
        /// nothing is raised.
        /// </summary>
        private void _objForScripting_ScriptCalling(string jsonParams)
        {
            //解析通用消息
            var msg = jsonParams.DeserializeObject<MessageBase>();
            if (msg != null)
            {
                //根据指令调用对应API
                switch (msg.Command)
                {
                    // These commands are accepted but produce no event.
                    case MessageCmd.None:
                        break;
                    case MessageCmd.MapClick:
                        break;
                    case MessageCmd.OpenCameraRequest:
                        // If the second read yields null, the case exits without raising Message.
                        var openLiveMsg = jsonParams.DeserializeObject<OpenLiveVideoMsg>();
                        if (openLiveMsg != null)
                            Message?.Invoke(this, MapMessageType.OpenLiveVideo, new OpenLiveVideoEventArgs() { CameraId = openLiveMsg.CameraId });
                        break;
                    case MessageCmd.PlaybackCameraRequest:
                        // Begin and End come from the "begin" and "end" strings that
                        // ObjForV20Scripting.selectReplay formats.
                        var playbackRequestMsg = jsonParams.DeserializeObject<PlaybackRequestMsg>();
                        if (playbackRequestMsg != null)
                            Message?.Invoke(this, MapMessageType.PlaybackCamera, new PlaybackCameraEventArgs() { CameraId = playbackRequestMsg.CameraId, Begin = playbackRequestMsg.Begin, End = playbackRequestMsg.End });
                        break;
                    case MessageCmd.CamerasSelectionChanged:
                        var camerasSelectionMsg = jsonParams.DeserializeObject<SelecteCamerasMsg>();
                        if (camerasSelectionMsg != null)
                            Message?.Invoke(this, MapMessageType.SelecteCameras, new SelecteCamerasEventArgs()
                            {
                                CameraIds = camerasSelectionMsg.CameraIds
                            });
                        break;
                    case MessageCmd.DataPackageDownloadProgress:
                        break;
                    case MessageCmd.JumpToModule:
                        break;
                    case MessageCmd.SaveKeyAreaDataRequest:
                        break;
                    case MessageCmd.KakouQueryRequest:

                        break;
                    case MessageCmd.ShowNotification:
                        break;
                    case MessageCmd.CaptureScreen:
                        // Screen capture needs no payload, so the JSON is not read a second time.
                        Message?.Invoke(this, MapMessageType.CaptureScreen, new MapCommonMessageArgs());
                        break;
                    case MessageCmd.CameraDetails:
                        var cameraMsg = jsonParams.DeserializeObject<CameraMsg>();
                        if (cameraMsg != null)
                            Message?.Invoke(this, MapMessageType.CameraDetails, new MapCommonMessageArgs() { CameraId = cameraMsg.CameraId });
                        break;
                    case MessageCmd.MapLoaed:
                        // TrySetResult rather than SetResult, so a repeated load notice does not
                        // throw on the already completed source.
                        _tsMapLoaded.TrySetResult(true);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Only the handler name is logged, not the JSON that failed to parse.
                this.LogError(string.Empty, nameof(_objForScripting_ScriptCalling));
            }
        }

        #region IWebMap接口实现

        public override object UI => _browser.UI;

        public override MapType MapType => MapType.EsirM;

        /// <summary>地图消息事件 </summary>
        public override event Action<IMap, MapMessageType, MessageArgsBase> Message;
        public override event Action<IWebBase> ReloadEvent;
        public override event Action<string> NewWindowEvent;

        /// <summary>获得焦点</summary>
        public override void BrowserFocus()
        {
            _browser.BrowserFocus();
        }


        /// <summary>
        /// Every caller waits on the same completion source, which a load notice completes whether
        /// it arrives before or after the call.
        /// </summary>
        public override async Task<bool> GetMapLoadedAsync(Action action)
        {
            // Stays pending until a MapLoaed message arrives. Because the source is only ever set
            // to true, the result here is true once the wait ends.
            var result = await _tsMapLoaded.Task;
            if (result)
            {
                // Runs once per call, after load, and only when an action was passed.
                action?.Invoke();                
            }
            return result;
        }

        #endregion
    }
}
