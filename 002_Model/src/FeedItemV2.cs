/*
 * Maps one JSON feed entry: numeric ids for the entry and its action, Facebook and Twitter ids and
 * names, and the product or search string it refers to. Each property names its key explicitly
 * because the keys mix camelCase and snake_case.
 */
using JsonCustomConverters;
using Newtonsoft.Json;

namespace Model
{
    public class FeedItemV2
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("action_id")]
        public long ActionId { get; set; }

        [JsonProperty("facebookId")]
        public string FacebookId { get; set; }

        [JsonProperty("twitterId")]
        public string TwitterId { get; set; }

        [JsonProperty("facebook_name")]
        public string FacebookUsername { get; set; }

        [JsonProperty("twitter_name")]
        public string TwitterUsername { get; set; }

        [JsonProperty("productName")]
        public string ProductName { get; set; }

        [JsonProperty("productId")]
        public string ProductId { get; set; }

        [JsonProperty("searchString")]
        public string SearchString { get; set; }

    }
}
