/*
 * Maps one JSON internal review: its text and the label of its type.
 */
using Newtonsoft.Json;

namespace Model
{
    public class InternalReviews
    {
        [JsonProperty("IntReviewText")]
        public string IntReviewText { get; set; }

        [JsonProperty("IntReviewTypeLabel")]
        public string IntReviewTypeLabel { get; set; }
    }
}
