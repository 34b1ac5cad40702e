/*
 * Search reply mapped from capitalised JSON keys: categories, filters, result pages, a paging
 * Selector and untyped subfamilies. Unlike the sibling replies it does not derive from
 * AbstractResponse, so it has no result status.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
namespace Model.LogicResponses 
{
	public class SearchResponse
	{
        [JsonProperty("Categories")]
        public List<Category> Categories { get; set; }

        [JsonProperty("Filters")]
        public List<Filter> Filters { get; set; }

        [JsonProperty("PageOfResults")]
        public List<PageOfResult> PageOfResults { get; set; }

        [JsonProperty("Selector")]
        public Selector Selector { get; set; }

        [JsonProperty("SubFamilies")]
        public List<object> SubFamilies { get; set; }
    }
}
