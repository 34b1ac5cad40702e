/*
 * Same JSON shape as FBUser: string "id" and "name", in another namespace.
 */
using Newtonsoft.Json;
namespace Model {
    public class FacebookUser {

        [JsonProperty("id")]
        public string UserId { get; set; }

        [JsonProperty("name")]
        public string Username { get; set; }
    }
}
