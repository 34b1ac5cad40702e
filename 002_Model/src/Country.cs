/*
 * Maps the JSON id and name onto public fields rather than properties.
 */
using Newtonsoft.Json;

namespace Model
{
    public class Country
    {
        [JsonProperty("id")]
        public int Id;

        [JsonProperty("name")]
        public string Name;
    }
}
