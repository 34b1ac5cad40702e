/*
 * Maps a JSON info page: an id, an HTML body, an image, a title and a subtitle.
 */
using Newtonsoft.Json;

namespace Model
{
    public class Info
    {
        [JsonProperty("id")]
        public int id { get; set; }

        [JsonProperty("HTML")]
        public string HTML { get; set; }

        [JsonProperty("Image")]
        public string Image { get; set; }

        [JsonProperty("Title")]
        public string Title { get; set; }

        [JsonProperty("Subtitle")]
        public string Subtitle { get; set; }

        /// <summary>
        /// The JSON key "info" is read into Desc.
        /// </summary>
        [JsonProperty("info")]
        public string Desc { get; set; }
    }
}
