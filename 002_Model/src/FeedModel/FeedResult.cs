/*
 * JSON reply for a feed request: an integer status and a message, a count of new feeds and the
 * feed items, read as FeedItem.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
namespace FeedModel
{
    public class FeedResult
	{
        [JsonProperty("status")]
        public int ResultValue { get; set; }

        [JsonProperty("message")]
        public string ResultMessage { get; set; }

        [JsonProperty("newFeeds")]
        public int NewFeeds { get; set; }

        [JsonProperty("feeds")]
        public IEnumerable<FeedItem> Feeds { get; set; }
    }
}
