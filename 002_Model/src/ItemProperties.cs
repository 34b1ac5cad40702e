/*
 * Maps a JSON product description: groups of characteristics plus a summary text.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Model
{
    public class ItemProperties
    {
        [JsonProperty("ItemCaracteristics")]
        public List<ItemCaracteristics> ItemCaracteristics { get; set; }

        [JsonProperty("Summary")]
        public string Summary { get; set; }
    }
}
