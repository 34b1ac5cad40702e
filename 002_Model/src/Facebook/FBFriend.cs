/*
 * JSON model of a friend read from the keys uid, pic and name; ToString shows whether a picture is
 * present, not its value.
 */
using Newtonsoft.Json;

namespace Model.Facebook
{
	public class FBFriend
	{
        [JsonProperty("uid")]
        public long id { get; set; }

        [JsonProperty("pic")]
        public string image { get; set; }

        [JsonProperty("name")]
        public string name { get; set; }

        public override string ToString()
        {
            return string.Format("[FBFriend {0}: has_image?{1}, name={2}]", id, image != null, name);
        }
    }
}
