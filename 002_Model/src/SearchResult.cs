/*
 * One search hit mapped from capitalised JSON keys: string id and EAN, title and subtitle, a
 * count, a SearchResultType, an image URL and a level.
 */
using Newtonsoft.Json;
using System;
namespace Model 
{
	public class SearchResult
	{
        [JsonProperty("Id")]
        public string Id {get;set;}

        [JsonProperty("EAN")]
        public string EAN {get;set;}

        [JsonProperty("Title")]
        public string Title {get;set;}

        [JsonProperty("SubTitle")]
        public string SubTitle {get;set;}

        /// <summary>
        /// Count and Level are integers, so a missing key leaves them at 0.
        /// </summary>
        [JsonProperty("Count")]
        public int Count {get;set;}

        [JsonProperty("Type")]
        public SearchResultType Type {get;set;}

        [JsonProperty("ImageUrl")]
        public string ImageUrl {get;set;}

        [JsonProperty("Level")]
        public int Level {get;set;}
    }
}
