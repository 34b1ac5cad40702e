using Newtonsoft.Json;

namespace Model
{
    /// <summary>
    /// Product reference: catalog number and id within it.
    /// </summary>
    public class Prid
    {
        [JsonProperty("Catalog")]
        public int Catalog { get; set; }

        [JsonProperty("Id")]
        public int Id { get; set; }
    }
}
