/*
 * Maps a JSON highlight tile: ids for itself and its link target, whether that target is a leaf, a
 * numeric type, a title, an image and a static flag. Each of its two text lines has its own flags:
 * text1 pairs with striked1 and bold1, and text2 with striked2 and bold2.
 */
using Newtonsoft.Json;

namespace Model
{
    public class Highlight
    {
        [JsonProperty("id")]
        public int id { get; set; }

        [JsonProperty("linkID")]
        public int linkID { get; set; }

        [JsonProperty("isLeaf")]
        public bool isLeaf { get; set; }

        [JsonProperty("type")]
        public int type { get; set; }

        [JsonProperty("title")]
        public string title { get; set; }

        [JsonProperty("text1")]
        public string text1 { get; set; }

        [JsonProperty("text2")]
        public string text2 { get; set; }

        [JsonProperty("striked1")]
        public bool striked1 { get; set; }

        [JsonProperty("striked2")]
        public bool striked2 { get; set; }

        [JsonProperty("bold1")]
        public bool bold1 { get; set; }

        [JsonProperty("bold2")]
        public bool bold2 { get; set; }

        [JsonProperty("image")]
        public string image { get; set; }

        [JsonProperty("isStatic")]
        public bool isStatic { get; set; }
    }
}
