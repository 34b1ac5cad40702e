/*
 * Holds a media URL whose JSON value is read through JsonAwardMediasConverter.
 */
using JsonCustomConverters;
using Newtonsoft.Json;

namespace Model
{
    public class MediaV2
    {
        [JsonProperty("Url")]
        [JsonConverter(typeof(JsonAwardMediasConverter))]
        public string Url { get; set; }
    }
}
