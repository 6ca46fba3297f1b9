/*
 * Pan request for the web map, carrying longitude, latitude and zoom level as doubles under the
 * JSON keys "lng", "lat" and "zoom".
 */
using Newtonsoft.Json;

namespace PRIDENO.GIS.ArcGISWeb.MapMessages
{
    public class PanToMsg : MessageBase
    {
        /// <summary>
        /// 经度
        /// </summary>
        [JsonProperty("lng")]
        public double Lng { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        [JsonProperty("lat")]
        public double Lat { get; set; }

        /// <summary>
        /// 缩放级别
        /// </summary>
        [JsonProperty("zoom")]
        public double Zoom { get; set; }
    }
}
