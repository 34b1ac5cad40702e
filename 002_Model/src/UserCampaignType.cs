/*
 * A campaign type: string id and name from JSON.
 */
using Newtonsoft.Json;
namespace Model {
    public class UserCampaignType
	{
        [JsonProperty("id")]
        public string Id {get;set;}

        [JsonProperty("name")]
        public string Name {get;set;}
    }
}
