/*
 * Reply model adding the "campaigns" list to the shared result status.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
namespace Model.LogicResponses
{
    public class UserCampaignResponse : AbstractResponse
	{
        [JsonProperty("campaigns")]
        public List<UserCampaign> campaigns { get; set; }
    }
}
