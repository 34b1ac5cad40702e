/*
 * Maps a JSON award: its id and an array of Media entries.
 */
using Newtonsoft.Json;

namespace Model
{
    public class Award
    {

        [JsonProperty("id")]
        public string id { get; set; }

        [JsonProperty("medias")]
        public Media[] medias { get; set; }


    }
}
