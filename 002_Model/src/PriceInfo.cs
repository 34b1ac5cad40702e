/*
 * Maps a JSON price summary in which every amount, flag and mode is kept as a raw string. That
 * covers prices, eco tax, rebate and the internet-only flag, alongside an array of Stimulus
 * entries. Availability is the only property with logic: its getter turns a missing or null value
 * into an empty string, so callers can use string methods on it without a null check.
 */
using Newtonsoft.Json;

namespace Model
{
    public class PriceInfo
    {
        /// <summary>
        /// Backing field for Availability; it may hold null, which the getter hides.
        /// </summary>
        private string _Availability;

        [JsonProperty("BestOfferPrice")]
        public string BestOfferPrice { get; set; }

        /// <summary>
        /// The JSON key is iDefaultPrice, which differs from the property name.
        /// </summary>
        [JsonProperty("iDefaultPrice")]
        public string DefaultPrice { get; set; }

        [JsonProperty("DefaultPriceWithEcoTax")]
        public string DefaultPriceWithEcoTax { get; set; }

        [JsonProperty("EcoTax")]
        public string EcoTax { get; set; }

        [JsonProperty("FeaturedOffer")]
        public string FeaturedOffer { get; set; }

        [JsonProperty("IsExclusivelyInternet")]
        public string IsExclusivelyInternet { get; set; }

        [JsonProperty("LiteralRebate")]
        public string LiteralRebate { get; set; }

        [JsonProperty("MemberPrice")]
        public string MemberPrice { get; set; }

        [JsonProperty("Price")]
        public string Price { get; set; }

        [JsonProperty("PriceInfoType")]
        public string PriceInfoType { get; set; }

        [JsonProperty("PriceMode")]
        public string PriceMode { get; set; }

        [JsonProperty("PromotionMode")]
        public string PromotionMode { get; set; }

        [JsonProperty("PromotionPicto")]
        public string PromotionPicto { get; set; }

        [JsonProperty("PublicPrice")]
        public string PublicPrice { get; set; }

        [JsonProperty("RebateAmount")]
        public string RebateAmount { get; set; }

        [JsonProperty("ReducedPrice")]
        public string ReducedPrice { get; set; }

        [JsonProperty("ReducedPriceWithEcoTax")]
        public string ReducedPriceWithEcoTax { get; set; }

        [JsonProperty("UserPrice")]
        public string UserPrice { get; set; }

        [JsonProperty("UserPriceWithEcoTax")]
        public string UserPriceWithEcoTax { get; set; }

        [JsonProperty("Stimuli")]
        public Stimulus[] Stimuli { get; set; }

        [JsonProperty("Availability")]
        public string Availability
        { 
            get 
            {
                // Example: a JSON value of null, or no key at all, gives "" here, while "In stock"
                // comes back unchanged.
                return _Availability ?? string.Empty;
            }

            set
            {
                // Stores the value as given, null included; the substitution happens only on read.
                _Availability = value;
            }
        }


    }
}
