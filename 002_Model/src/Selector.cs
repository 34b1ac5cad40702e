/*
 * Paging state of a result set from JSON: page count, current page number, page size and total
 * item count.
 */
using Newtonsoft.Json;
namespace Model 
{
	public class Selector
	{
        [JsonProperty("PageCount")]
        public int PageCount { get; set; }
        [JsonProperty("PageNumber")]
        public int PageNumber { get; set; }
        [JsonProperty("PageSize")]
        public int PageSize { get; set; }

        [JsonProperty("TotalItems")]
        public int TotalItems { get; set; }
    }
}
