/*
 * Reply model adding a "products" list to the shared result status.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
namespace Model.LogicResponses
{
	public class ProductResponse : AbstractResponse
	{
        [JsonProperty("products")]
        public List<Product> products { get; set; }
    }    
}
