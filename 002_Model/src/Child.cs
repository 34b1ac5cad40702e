/*
 * Maps one node of a JSON taxonomy tree: its id, label, level and item count. Its own Children
 * stay as untyped objects and are not read as Child.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Model
{
    public class Child
    {
        [JsonProperty("Children")]
        public List<object> Children { get; set; }

        [JsonProperty("Count")]
        public int Count { get; set; }

        [JsonProperty("Id")]
        public int Id { get; set; }

        [JsonProperty("Label")]
        public string Label { get; set; }

        [JsonProperty("Level")]
        public int Level { get; set; }
    }
}
