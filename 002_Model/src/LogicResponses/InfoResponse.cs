/*
 * Reply model reading the "infos" key as a list of Info.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
namespace Model.LogicResponses {
    public class InfoResponse : AbstractResponse { 
        [JsonProperty("infos")]
        public List<Info> Infos {get;set;}
    }
}
