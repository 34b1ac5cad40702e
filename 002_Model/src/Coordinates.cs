/*
 * Maps JSON latitude and longitude to doubles.
 */
using Newtonsoft.Json;

namespace Model
{
    public class Coordinates
    {
        [JsonProperty("latitude")]
        public double Latitude { get; set; }

        [JsonProperty("longitude")]
        public double Longitude { get; set; }

        /// <summary>
        /// Example: 48.85 and 2.35 give "GPS: 48.85, 2.35"; decimals follow the current culture.
        /// </summary>
        public override string ToString()
        {
            return string.Format("GPS: {0}, {1}", Latitude, Longitude);
        }
    }
}
