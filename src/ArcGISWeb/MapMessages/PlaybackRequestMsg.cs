/*
 * Playback request naming a camera and a time range; "begin" and "end" are read into DateTime
 * values.
 */
using Newtonsoft.Json;
using System;

namespace PRIDENO.GIS.ArcGISWeb.MapMessages
{
    public class PlaybackRequestMsg : MessageBase
    {
        [JsonProperty("cameraId")]
        public string CameraId { get; set; }

        [JsonProperty("begin")]
        public DateTime Begin { get; set; }

        [JsonProperty("end")]
        public DateTime End { get; set; }
    }
}
