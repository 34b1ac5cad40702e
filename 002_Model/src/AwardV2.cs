/*
 * Maps a JSON award read from the AwardName and AwardMedias keys, holding MediaV2 entries.
 */
using JsonCustomConverters;
using Newtonsoft.Json;

namespace Model
{
    public class AwardV2
    {
        [JsonProperty("AwardName")]
        public string Name { get; set; }

        [JsonProperty("AwardMedias")]
        public MediaV2[] Medias { get; set; }
    }
}
