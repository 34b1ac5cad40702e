/*
 * User preferences read as one raw string from "prefs".
 */
using Newtonsoft.Json;
namespace Model 
{
	public class UserPref
	{
        [JsonProperty("prefs")]
		public string prefs {get;set;}
	}
}
