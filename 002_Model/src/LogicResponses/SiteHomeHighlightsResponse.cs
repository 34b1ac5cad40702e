/*
 * Reply model reading the "highlights" key into a list of SiteHomeHighlight entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
namespace Model.LogicResponses
{
	public class SiteHomeHighlightsResponse : AbstractResponse
	{
        [JsonProperty("highlights")]
        public List<SiteHomeHighlight> SiteHighlights { get; set; }
    }
}
