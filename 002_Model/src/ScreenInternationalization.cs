/*
 * Labels for one screen, keyed by its integer id.
 */
using Newtonsoft.Json;
namespace Model {
    public class ScreenInternationalization {
        [JsonProperty("id")]
        public int id {get;set;}
        [JsonProperty("labels")]
        public string[] labels {get;set;}
    }
}
