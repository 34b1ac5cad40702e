/*
 * Maps a JSON location: a region name, a Coordinates object and an address held as a list of
 * strings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Model
{
    public class Location
    {
        [JsonProperty("region")]
        public string Region { get; set; }

        [JsonProperty("coordinates")]
        public Coordinates Coordinates { get; set; }

        [JsonProperty("address")]      
        public List<string> Address { get; set; }
    }
}
