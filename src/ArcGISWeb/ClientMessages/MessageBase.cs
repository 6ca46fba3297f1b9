/*
 * Base JSON shape whose "cmd" property carries the client message command.
 */
using Newtonsoft.Json;

namespace PRIDENO.GIS.ArcGISWeb.ClientMessages
{
    public class MessageBase
    {
        [JsonProperty("cmd")]
        public MessageCmd Command { get; set; }
    }
}
