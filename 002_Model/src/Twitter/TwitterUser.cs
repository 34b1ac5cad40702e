/*
 * Twitter user read from screen_name, name and profile_image_url; ToString shows the screen name
 * and name, and only whether an image URL exists.
 */
using Newtonsoft.Json;

namespace Model.Twitter
{
	public class TwitterUser
	{
        [JsonProperty("screen_name")]
        public string UserName { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("profile_image_url")]
        public string ImageUrl { get; set; }

        public override string ToString()
        {
            return string.Format("[TwitterUser {0}: has_image?{1}, name={2}]", UserName, ImageUrl != null, Name);
        }
    }
}
