/*
 * Maps one JSON result entry: identifiers, titles, brand, media, participants and several lists
 * left as untyped objects. Reading the InfosPrice key runs a private, write-only setter. That
 * setter builds a ProductPrice from the value and also keeps the raw InfosPrice. HasPrice and
 * ProductPrice read the built object, while IsAvailable reads the raw copy. Until that key is
 * read, both stay null, so HasPrice and IsAvailable return false and ProductPrice returns null.
 */
using JsonCustomConverters;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Model
{
    public class PageOfResult
    {
        #region Attributes

        /// <summary>
        /// Built from the InfosPrice JSON value by the private setter below; null until then.
        /// </summary>
        private ProductPrice productPrice; 

        /// <summary>
        /// Keep a copy of the original InfosPrice just to compute the user availability
        /// </summary>
        private InfosPrice _originalInfosPrice;

        #endregion

        #region Accesssors

        [JsonProperty("Links")]
        public List<object> Links { get; set; }

        [JsonProperty("Awards")]
        public List<object> Awards { get; set; }

        [JsonProperty("DvdContent")]
        public List<object> DvdContent { get; set; }

        [JsonProperty("Ean")]
        public string Ean { get; set; }

        [JsonProperty("IncludedAccessories")]
        public List<object> IncludedAccessories { get; set; }

        /// <summary>
        /// False when no price was read or when the built ProductPrice reports no price.
        /// </summary>
        public bool HasPrice
        {
            get
            {
                return productPrice != null && productPrice.HasPrice;
            }
        }

        public ProductPrice ProductPrice
        {
            get
            {
                return productPrice;
            }
        }
        /// <summary>
        /// Private and set-only, so only this class or Json.NET can fill it; Json.NET honours the
        /// attribute on private members. Each set replaces both the built ProductPrice and the raw
        /// copy.
        /// </summary>
        [JsonProperty("InfosPrice")]
        private InfosPrice InfosPrice 
        {
            set
            {
                // Passes the value on as it is, null included.
                productPrice = new ProductPrice(value);
                _originalInfosPrice = value;
            }
        }

        /// <summary>
        /// Example: a DorrerelOffer whose Type is "Dorrerel" is kept, giving true. With
        /// DorrerelOffer null, a BestNewOffer of Type "new" and no MemberOffer, the result is
        /// false; adding a MemberOffer makes it true.
        /// </summary>
        public bool IsAvailable
        {
            get
            {
                if (_originalInfosPrice != null)
                {
                    Offer offer = null;
                    // Preference order: DorrerelOffer, then BestNewOffer.
                    if (_originalInfosPrice.DorrerelOffer != null)
                    {
                        offer = _originalInfosPrice.DorrerelOffer;
                    }
                    if (offer == null)
                    {
                        offer = _originalInfosPrice.BestNewOffer;
                    }
                    // When the chosen offer's type is not "dorrerel", or it has none, MemberOffer
                    // replaces it, so availability then rests on MemberOffer alone.
                    if (offer == null || !"dorrerel".Equals(offer.Type, StringComparison.OrdinalIgnoreCase))
                    {
                        offer = _originalInfosPrice.MemberOffer;
                    }
                    // Only the presence of an offer is checked; the offer's Availability text is
                    // not read.
                    return offer != null;
                }
                else
                {
                    // No InfosPrice was read, so there is no offer to look at.
                    return false;
                }
            }
        }

        [JsonProperty("InternalReviews")]
        public List<object> InternalReviews { get; set; }

        [JsonProperty("ItemType")]
        public string ItemType { get; set; }

        [JsonProperty("LinkURL")]
        public string LinkURL { get; set; }

        [JsonProperty("Medias")]
        public List<Media> Medias { get; set; }

        [JsonProperty("Participants")]
        public List<Participant> Participants { get; set; }

        [JsonProperty("Prid")]
        public Prid Prid { get; set; }

        [JsonProperty("Stimulis")]
        public List<object> Stimulis { get; set; }

        [JsonProperty("Title")]
        public string Title { get; set; }

        [JsonProperty("Brand")]
        public Brand Brand { get; set; }

        [JsonProperty("Subtitle")]
        public string Subtitle { get; set; }

        [JsonProperty("Support")]
        public string Support { get; set; }  

        #endregion
    }
}
