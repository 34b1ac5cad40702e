/*
 * Extends AbstractResponse with an Alerts list read from the JSON key alerts.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Model.LogicResponses
{
    public class AlertsResponse : AbstractResponse
    {
        [JsonProperty("alerts")]
        public List<Alerts> Alerts { get; set; }
    }
}
