/*
 * A value with a label, a string id and an integer count, mapped from JSON.
 */
using Newtonsoft.Json;
namespace Model 
{
	public class Value
	{
        [JsonProperty("Count")]
        public int Count { get; set; }
        [JsonProperty("Id")]
        public string Id { get; set; }
        [JsonProperty("Label")]
        public string Label { get; set; }
    }  
}
