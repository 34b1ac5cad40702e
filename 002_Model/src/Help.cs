/*
 * Maps a JSON help entry: a numeric id and its HTML content.
 */
using Newtonsoft.Json;

namespace Model
{
    public class Help
    {
        [JsonProperty("id")]
        public int ID { get; set; }

        [JsonProperty("HTML")]
        public string HTML { get; set; }
    }
}
