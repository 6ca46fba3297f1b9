/*
 * Camera message holding one id under "cameraId"; Map reads it for CameraDetails.
 */
using Newtonsoft.Json;

namespace PRIDENO.GIS.ArcGISWeb.MapMessages
{
    public class CameraMsg : MessageBase
    {
        [JsonProperty("cameraId")]
        public string CameraId { get; set; }
    }
}
