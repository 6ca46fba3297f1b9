/*
 * COM-visible scripting object that page script calls with a JSON message, which it passes
 * unchanged to the library base.
 */
using Infrastructure;
using System.Runtime.InteropServices;

namespace PRIDENO.GIS.ArcGISWeb
{
    [ComVisible(true)]
    public class ObjForScripting : WebBrowsersLib.ObjectForScripting
    {
        /// <summary>调用脚本接口，由Js调用</summary>
        [WebBrowsersLib.ScriptCall]
        public override void OnScriptCall(string jsonMessage)
        {
            base.OnScriptCall(jsonMessage);

        }
    }
}
