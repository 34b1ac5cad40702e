/*
 * Groups the price offers read from JSON: the best new, best used, member and Dorrerel offers,
 * each possibly null, plus a standard price as a double.
 */
using Newtonsoft.Json;

namespace Model
{
    public class InfosPrice
    {
        [JsonProperty("BestNewOffer")]
        public Offer BestNewOffer { get; set; }

        [JsonProperty("BestUsedOffer")]
        public Offer BestUsedOffer { get; set; }

        [JsonProperty("MemberOffer")]
        public Offer MemberOffer { get; set; }

        [JsonProperty("StandardPrice")]
        public double StandardPrice { get; set; }

        [JsonProperty("DorrerelOffer")]
        public Offer DorrerelOffer { get; set; }    
    }
}
