/*
 * JSON model of a user record: string id, username, and an integer count read from
 * "nr_allowed_questions".
 */
using Newtonsoft.Json;
namespace Model {
    public class InternalUserData {
        [JsonProperty("id")]
        public string UserId { get; set; }

        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("nr_allowed_questions")]
        public int NumberOfQuestions { get; set; }
    }
}
