/*
 * Implements WebBase without hosting a page. Its load task is completed in the constructor, so
 * GetMapLoadedAsync returns true at once and runs the callback. The focus, header and control
 * methods have empty bodies, so calls to them do nothing.
 */
using WebBrowsersLib;
using PRIDENO.Models.GIS.MobileViedeo;
using System.Collections.Generic;
using PRIDENO.GIS.MobileWeb.Messages;
using PRIDENO.Models.GIS.MapMessages;
using Infrastructure.GIS;
using System;
using System.Threading.Tasks;

namespace PRIDENO.GIS.MobileWeb
{
    partial class OpenWebBrowser : WebBase
    {
        /// <summary>
        /// Set to true once during construction and not changed afterwards.
        /// </summary>
        private readonly TaskCompletionSource<bool> _tsMapLoaded = new TaskCompletionSource<bool>();

        public override event Action<IWeb, WebMessageType, MessageArgsBase> Message;
        public override event Action<IWebBase> ReloadEvent;
        public override event Action<string> NewWindowEvent;

        public OpenWebBrowser()
        {
            // No page is embedded, so the view counts as loaded from the start.
            _tsMapLoaded.TrySetResult(true);
        }

        public override void BrowserFocus()
        {

        }

        /// <summary>
        /// Unlike MobileWeb, no browser event completes the task; the constructor already has.
        /// </summary>
        public override async Task<bool> GetMapLoadedAsync(Action action = null)
        {
            // Already completed, so the await finishes synchronously and action runs on the
            // caller's thread.
            var result = await _tsMapLoaded.Task;

            if (result)
            {
                action?.Invoke();
            }

            return result;
        }

        /// <summary>
        /// Control data passed here is dropped, because there is no page to send it to.
        /// </summary>
        public override void MapSynchronousControl(string json)
        {

        }

        public override void RequestHandler(Dictionary<string, string> keyValueHeaders)
        {

        }

        public override void TrackQuerySeedInfo(string json)
        {

        }
    }
}
