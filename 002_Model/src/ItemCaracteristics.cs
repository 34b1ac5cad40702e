/*
 * Maps a named group of JSON product properties, held as a list of Properties.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Model
{
    public class ItemCaracteristics
    {
        [JsonProperty("GroupName")]
        public string GroupName { get; set; }

        [JsonProperty("Properties")]
        public List<Properties> Properties { get; set; }
    }
}
