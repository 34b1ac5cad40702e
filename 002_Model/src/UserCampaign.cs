/*
 * A user campaign from JSON, with id, title, text, start and end dates, a product id, an integer
 * category id and a leaf flag. The dates stay raw strings; nothing here parses them.
 */
using Newtonsoft.Json;
namespace Model 
{
	public class UserCampaign
	{
        [JsonProperty("id")]
        public string Id {get;set;}

        [JsonProperty("titulo")]
        public string Title {get;set;}

        [JsonProperty("texto")]
        public string Text {get;set;}

        [JsonProperty("datainicio")]
        public string DateIni {get;set;}

        [JsonProperty("datafim")]
        public string DateEnd {get;set;}

        [JsonProperty("productID")]
        public string ProductId {get;set;}

        [JsonProperty("categoryID")]
        public int CategoryId {get;set;}

        [JsonProperty("leaf")]
        public bool IsLeaf {get;set;}
    }
}
