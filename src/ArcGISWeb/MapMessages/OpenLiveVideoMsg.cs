/*
 * Live-video request from the page, with the camera id under "cameraId".
 */
using Newtonsoft.Json;

namespace PRIDENO.GIS.ArcGISWeb.MapMessages
{
    public class OpenLiveVideoMsg : MessageBase
    {
        [JsonProperty("cameraId")]
        public string CameraId { get; set; }
    }
}
