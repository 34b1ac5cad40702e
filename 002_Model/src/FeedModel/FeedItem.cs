/*
 * One feed entry from JSON: a numeric id, the "facebookId" key read into SocialId, and its text.
 */
using Newtonsoft.Json;
namespace FeedModel {
    public class FeedItem {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("facebookId")]
        public string SocialId { get; set; }

        [JsonProperty("feedText")]
        public string Text { get; set; }
    }
}
