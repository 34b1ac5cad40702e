/*
 * JSON model mapping "id" and "name" to a user id and name.
 */
using System;
using Newtonsoft.Json;

namespace Model.Facebook
{
	public class FBUser
	{
        [JsonProperty("id")]
        public String UserId { get; set; }

        [JsonProperty("name")]
        public String Username { get; set; }
    }
}
