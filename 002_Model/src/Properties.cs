/*
 * One named property with its text as a list of strings, from JSON.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
namespace Model {
    public class Properties {
        [JsonProperty("PropertyName")]
        public string PropertyName {get;set;}

        [JsonProperty("PropertyText")]
        public List<string> PropertyText {get;set;}
    }
}
