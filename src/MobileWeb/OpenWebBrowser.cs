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
        private TaskCompletionSource<bool> _tsMapLoaded;

        public override event Action<IWeb, WebMessageType, MessageArgsBase> Message;
        public override event Action<IWebBase> ReloadEvent;
        public override event Action<string> NewWindowEvent;

        public OpenWebBrowser()
        {
            // _tsMapLoaded is always null here, so this does nothing; GetMapLoadedAsync on this
            // class waits for ever because nothing completes its task.
            _tsMapLoaded?.TrySetResult(true);
        }

        public override void BrowserFocus()
        {

        }

        /// <summary>
        /// Unlike MobileWeb, no browser event completes the task, so callers must not await this
        /// without a timeout.
        /// </summary>
        public override async Task<bool> GetMapLoadedAsync(Action action = null)
        {
            _tsMapLoaded = new TaskCompletionSource<bool>();

            var result = await _tsMapLoaded.Task;

            if (result)
            {
                action?.Invoke();
            }

            return result;
        }

        /// <summary>
        /// The map sync, header and track playback members do nothing in this class, so messages
        /// sent through them are lost.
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
