/*
 * Maps a JSON contributor. Every field, Id and Level included, is read as a string rather than a
 * number.
 */
using Newtonsoft.Json;
using System;

namespace Model
{
    public class Contributor
    {
        [JsonProperty("DisplayName")]
        public string DisplayName { get; set; }

        [JsonProperty("Id")]
        public string Id { get; set; }

        [JsonProperty("Level")]
        public string Level { get; set; }

        [JsonProperty("Type")]
        public string Type { get; set; }
    }
}
