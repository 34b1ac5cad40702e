/*
 * Maps one JSON price offer: price and carriage cost as doubles, an optional public price, a
 * currency, an availability, a type and a basket URL.
 */
using Newtonsoft.Json;
using System;

namespace Model
{
    public class Offer
    {
        [JsonProperty("CarriageCost")]
        public double CarriageCost { get; set; }

        [JsonProperty("Price")]
        public double Price { get; set; }
       
        [JsonProperty("PublicPrice")]
        public double? PublicPrice { get; set; }

        [JsonProperty("Currency")]
        public string Currency { get; set; }

        /// <summary>
        /// The JSON key is spelled OfferAvailibility, and binding depends on that exact spelling.
        /// </summary>
        [JsonProperty("OfferAvailibility")]
        public string Availability { get; set; }

        /// <summary>
        /// PageOfResult.IsAvailable compares this with "dorrerel", ignoring case.
        /// </summary>
        [JsonProperty("OfferType")]
        public string Type { get; set; }

        [JsonProperty("IntermediaryBasketURL")]
        public string IntermediaryBasketURL { get; set; }
    }
}
