/*
 * Maps a JSON filter: an id, a display label and the list of Value entries it offers.
 */
using JsonCustomConverters;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Model
{
    public class Filter
    {
        [JsonProperty("Id")]
        public string Id { get; set; }

        [JsonProperty("Label")]
        public string Label { get; set; }

        [JsonProperty("Values")]
        public List<Value> Values { get; set; }
    }
}
