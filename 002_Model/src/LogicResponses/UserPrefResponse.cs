/*
 * Reply model holding user preferences as one raw "prefs" string.
 */
using Newtonsoft.Json;
namespace Model.LogicResponses
{
    public class UserPrefResponse : AbstractResponse
	{
        [JsonProperty("prefs")]
        public string preferences { get; set; }
    }
}
