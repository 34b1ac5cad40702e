/*
 * Reply model adding the "categories" list to the shared result status.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
namespace Model.LogicResponses
{
    public class CategoryResponse : AbstractResponse
	{
        [JsonProperty("categories")]
        public List<Category> categories { get; set; }
    }
}
