/*
 * One home-page highlight read from JSON: title, type, image, link, id, several description lines,
 * a subcategory, an integer mobile category and a leaf flag.
 */
using JsonCustomConverters;
using Newtonsoft.Json;
namespace Model {
    public class SiteHomeHighlight {
        [JsonProperty("Title")]
        public string Title { get; set; }

        [JsonProperty("Type")]
        public string Type { get; set; }

        [JsonProperty("Image")]
        public string Image { get; set; }

        /// <summary>
        /// ImageRetina has no attribute, so Json.NET fills it only from a key matching its own
        /// name.
        /// </summary>
        public string ImageRetina { get; set; } 

        /// <summary>
        /// Link passes through JsonSiteHomeHighlightsConverter, so a link holding
        /// "/a&lt;digits&gt;...SID=" is stored as just those digits.
        /// </summary>
        [JsonProperty("Link")]
        [JsonConverter(typeof(JsonSiteHomeHighlightsConverter))]
        public string Link { get; set; }

        [JsonProperty("ID")]
        public string ID { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("description2")]
        public string Description2 { get; set; }

        [JsonProperty("description3")]
        public string Description3 { get; set; }

        [JsonProperty("subdescription")]
        public string Subdescription { get; set; }

        [JsonProperty("subcategory")]
        public string Subcategory { get; set; }

        [JsonProperty("mobilecategory")]
        public int MobileCategory { get; set; }

        [JsonProperty("isLeaf")]
        public bool IsLeaf { get; set; }
    }
}
