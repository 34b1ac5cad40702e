/*
 * Maps a JSON brand: a numeric id, a name and a URL, each bound to a key of the same name.
 */
using Newtonsoft.Json;

namespace Model
{
    public class Brand
    {
        [JsonProperty("BrandId")]
        public int BrandId { get; set; }

        [JsonProperty("BrandName")]
        public string BrandName { get; set; }

        [JsonProperty("BrandUrl")]
        public string BrandUrl { get; set; }
    }
}
