/*
 * Notification data read from JSON: a leaf flag, category and product ids, a view title and a
 * message. Success has no attribute, so Json.NET maps it by its own name.
 */
using Newtonsoft.Json;
namespace Model {
    public class Notification {
        public bool Success { get; set; }
        [JsonProperty("isLeaf")]
        public bool IsLeaf {get;set;}
        [JsonProperty("categoryId")]
        public int CategoryId {get;set;}
        [JsonProperty("productId")]
        public string ProductId {get;set;}
        [JsonProperty("viewTitle")]
        public string ViewTitle { get; set; }
        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
