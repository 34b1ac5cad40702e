/*
 * Maps a JSON manufacturer with its numeric id and name.
 */
using Newtonsoft.Json;

namespace Model
{
    public class Manufacturer
    {
        [JsonProperty("id")]
        public int id { get; set; }

        [JsonProperty("name")]
        public string name { get; set; }
    }
}
