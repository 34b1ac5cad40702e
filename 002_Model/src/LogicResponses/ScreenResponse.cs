/*
 * Reply model whose "screens" key lists Screen entries, beside the result status.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
namespace Model.LogicResponses {
    public class ScreenResponse : AbstractResponse {
        [JsonProperty("screens")]
        public List<Screen> screens {get;set;}
    }
}
