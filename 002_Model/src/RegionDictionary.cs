/*
 * Carries one locale's string translations and a timestamp, read from the JSON keys Timestamp,
 * Locale and Dictionary; Translations keeps the Dictionary key.
 */
namespace Model
{
    using System.Collections.Generic;

    using Newtonsoft.Json;

    public class RegionDictionary
    {
        [JsonProperty("Timestamp")]
        public long Timestamp { get; set; }

        [JsonProperty("Locale")]
        public string Locale { get; set; }

        [JsonProperty("Dictionary")]
        public Dictionary<string, string> Translations { get; set; }
    }
}
