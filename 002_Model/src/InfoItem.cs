/*
 * Maps a JSON info item. The keys image and description are read into ImagePath and Description.
 */
using Newtonsoft.Json;

namespace Model
{
    public class InfoItem
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("image")]
        public string ImagePath { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

    }
}
