/*
 * Multi-camera selection message; "cameraIds" holds the selected camera ids as a list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PRIDENO.GIS.ArcGISWeb.MapMessages
{

    public class SelecteCamerasMsg : MessageBase
    {
        [JsonProperty("cameraIds")]
        public List<string> CameraIds { get; set; }
    }
}
