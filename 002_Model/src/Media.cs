/*
 * Maps a JSON media entry: its string id and its URL.
 */
using JsonCustomConverters;
using Newtonsoft.Json;

namespace Model
{
    public class Media
    {
        [JsonProperty("Id")]
        public string Id { get; set; }

        [JsonProperty("Url")]
        public string Url { get; set; }
    }
}
