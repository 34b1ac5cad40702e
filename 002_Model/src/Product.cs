/*
 * Maps a JSON product with identifiers, media, reviews, properties and many descriptive fields,
 * most kept as raw strings. Price data arrives under InfosPrice, and JsonPriceConverter turns it
 * into a ProductPrice; HasPrice and IsAvailable derive from that object. Avaliable, QuantityToBuy,
 * Guarantee and IsOffer carry no JsonProperty attribute and are meant to be set by code. Under
 * Json.NET's default opt-out handling, they are still read if a JSON key with the same name
 * appears.
 */
using JsonCustomConverters;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Model
{
    public class Product
    {
        /// <summary>
        /// Every new product starts as available with a quantity of one. This holds whether it is
        /// built by code or by Json.NET, which calls this constructor before filling keys.
        /// </summary>
        public Product()
        {
            Avaliable = true;
            QuantityToBuy = 1;
        }

        /// <summary>
        /// Set by code and independent of IsAvailable, which is computed from price data.
        /// </summary>
        public bool Avaliable { get; set; }

        /// <summary>
        /// Starts at 1 from the constructor.
        /// </summary>
        public int QuantityToBuy { get; set; }

        public ProductGuarantee Guarantee { get; set; }

        public bool IsOffer { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("ean")]
        public string EAN { get; set; }

        [JsonProperty("Awards")]
        public List<AwardV2> Awards { get; set; }

        [JsonProperty("Stimulis")]
        public List<Stimulus> Stimulis { get; set; }

        [JsonProperty("Participants")]
        public List<Participant> Participants { get; set; }

        [JsonProperty("ItemType")]
        public string ItemType { get; set; }

        [JsonProperty("ItemProperties")]
        public ItemProperties ItemProperties { get; set; }

        [JsonProperty("InternalReviews")]
        public List<InternalReviews> InternalReviews { get; set; }

        [JsonProperty("Brand")]
        public Brand Brand { get; set; }

        /// <summary>
        /// The JSON key LinkURL is read into URL.
        /// </summary>
        [JsonProperty("LinkURL")]
        public string URL { get; set; }

        [JsonProperty("Medias")]
        public List<Media> Medias { get; set; }

        /// <summary>
        /// The keys Zoom, BigScan, SmallScan and RIAScan each fill one image URL property.
        /// </summary>
        [JsonProperty("Zoom")]
        public string ImageZoomURL { get; set; }

        [JsonProperty("BigScan")]
        public string ImageBigScanURL { get; set; }

        [JsonProperty("SmallScan")]
        public string ImageSmallScanURL { get; set; }

        [JsonProperty("RIAScan")]
        public string ImageRIAScanURL { get; set; }

        [JsonProperty("Collection")]
        public string Collection { get; set; }

        [JsonProperty("Editor")]
        public string Editor { get; set; }

        [JsonProperty("Ebook")]
        public string Ebook { get; set; }

        [JsonProperty("ISBN")]
        public string ISBN { get; set; }

        [JsonProperty("Volume")]
        public string Volume { get; set; }

        [JsonProperty("Title")]
        public string Title { get; set; }

        [JsonProperty("Subtitle")]
        public string SubTitle { get; set; }

        /// <summary>
        /// A missing key leaves DateTime's default value rather than null, since the type is not
        /// nullable.
        /// </summary>
        [JsonProperty("ReleaseDate")]
        public DateTime ReleaseDate { get; set; }

        [JsonProperty("UserReviewAverage")]
        public string UserReviewAverage { get; set; }

        [JsonProperty("UserReviewCount")]
        public int UserReviewCount { get; set; }

        /// <summary>
        /// False when no InfosPrice was read or when the converted ProductPrice reports no price.
        /// </summary>
        public bool HasPrice
        {
            get
            {
                return this.ProductPrice != null && this.ProductPrice.HasPrice;
            }
        }

        public bool IsAvailable
        {
            get
            {
                
                // HasPrice is tested first, so ProductPrice is non-null before Availability is
                // read. An empty or whitespace-only availability counts as unavailable. Example: "
                // " gives false, and "In stock" gives true when HasPrice holds.
                return HasPrice && !string.IsNullOrWhiteSpace(this.ProductPrice.Availability);
            }
        }

        /// <summary>
        /// JsonPriceConverter turns the InfosPrice JSON value into a ProductPrice; unlike
        /// PageOfResult, no raw InfosPrice is kept.
        /// </summary>
        [JsonProperty("InfosPrice")]
        [JsonConverter(typeof(JsonPriceConverter))]
        public ProductPrice ProductPrice
        {
            get;
            set;
        }

        /// <summary>
        /// OnlyOnline, IsBundle and the promotion fields are strings, not booleans or numbers, so
        /// callers compare text.
        /// </summary>
        [JsonProperty("OnlyOnline")]
        public string OnlyOnline { get; set; }

        [JsonProperty("Warranty")]
        public string Warranty { get; set; }

        [JsonProperty("Support")]
        public string Support { get; set; }

        [JsonProperty("IsBundle")]
        public string IsBundle { get; set; }

        [JsonProperty("Distributor")]
        public string Distributor { get; set; }

        [JsonProperty("PurchaseTree")]
        public string PurchaseTree { get; set; }

        [JsonProperty("LongDescription")]
        public string LongDescription { get; set; }

        [JsonProperty("MPN")]
        public string MPN { get; set; }

        [JsonProperty("Promotion")]
        public string Promotion { get; set; }

        [JsonProperty("MemberPromotion")]
        public string MemberPromotion { get; set; }

        [JsonProperty("DiscountPercent")]
        public string DiscountPercent { get; set; }

        [JsonProperty("PromotionCode")]
        public string PromotionCode { get; set; }

        [JsonProperty("MemberPromotionCode")]
        public string MemberPromotionCode { get; set; }
    }
}
