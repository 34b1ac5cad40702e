/*
 * Reply model carrying the "feeds" list and the "newFeeds" count alongside the shared result
 * status.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
namespace Model.LogicResponses
{
    public class UserFeedItemResponse : AbstractResponse {
        [JsonProperty("feeds")]
        public List<FeedItemV2> Feeds {get;set;}

        [JsonProperty("newFeeds")]
        public int NewFeedsCount {get;set;}
    }
}
