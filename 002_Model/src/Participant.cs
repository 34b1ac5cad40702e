/*
 * Maps a JSON participant: a link URL, a numeric id, a name and a type kept as a string.
 */
using Newtonsoft.Json;

namespace Model
{
    public class Participant
    {
        [JsonProperty("LinkURL")]
        public string LinkURL { get; set; }

        [JsonProperty("ParticipantId")]
        public int ParticipantId { get; set; }

        [JsonProperty("ParticipantName")]
        public string ParticipantName { get; set; }

        [JsonProperty("ParticipantType")]
        public string ParticipantType { get; set; }
    }
}
