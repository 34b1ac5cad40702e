/*
 * Reply model whose "screens" key lists per-screen label sets beside the result status.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
namespace Model.LogicResponses
{
	public class ScreenInternationalizationResponse : AbstractResponse
	{
        [JsonProperty("screens")]
        public List<ScreenInternationalization> screens {get;set;}
    }
}
