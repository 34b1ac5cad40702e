/*
 * One screen from JSON: an integer type, its highlights array and a sort order.
 */
using Newtonsoft.Json;
namespace Model {
    public class Screen {
        [JsonProperty("type")]
        public int type {get;set;}
        [JsonProperty("highlights")]
        public Highlight[] highlights {get;set;}
        [JsonProperty("order")]
        public int order {get;set;}
    }
}
