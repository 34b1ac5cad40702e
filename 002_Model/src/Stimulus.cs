/*
 * Holds one long description string read from "LongDescription".
 */
using Newtonsoft.Json;
namespace Model 
{
    public class Stimulus 
	{
        [JsonProperty("LongDescription")]
        public string LongDescription { get; set; }
    }
}
