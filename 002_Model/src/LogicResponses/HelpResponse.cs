/*
 * Reply model whose "infos" key is read as a list of Help.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
namespace Model.LogicResponses {
    public class HelpResponse : AbstractResponse {
        [JsonProperty("infos")]
        public List<Help> helps {get;set;}
    }
}
