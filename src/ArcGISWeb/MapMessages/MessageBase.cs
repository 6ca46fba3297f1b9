/*
 * Shared base for map messages; "cmd" picks the concrete type Map deserializes.
 */
using Newtonsoft.Json;

namespace PRIDENO.GIS.ArcGISWeb.MapMessages
{
    public class MessageBase
    {
        [JsonProperty("cmd")]
        public MessageCmd Command { get; set; }
    }
}
