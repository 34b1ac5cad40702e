/*
 * One specification block from JSON: a title and its lines of info.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace Model 
{
	public class Spec
	{
        [JsonProperty("title")]
        public string title{get;set;}
        [JsonProperty("specInfo")]
        public List<string> specInfo { get; set; }
    }  
}
