using Newtonsoft.Json;
using System;
namespace Model {
    /// <summary>
    /// Price figures for one product, built from the offers in an InfosPrice. A null info leaves
    /// every value at its default, so HasPrice is false.
    /// </summary>
    public class ProductPrice {

        public ProductPrice(InfosPrice info) {
            if(info != null) {
                Price = info.StandardPrice;

                Offer offer = null;

                // Offer choice runs in a fixed order: the "dorrerel" offer first, then the best
                // new offer, then the member offer.
                if(info.DorrerelOffer != null) {
                    offer = info.DorrerelOffer;
                }

                if(offer == null) {
                    offer = info.BestNewOffer;
                }

                // Any offer whose Type is not "dorrerel" (case-insensitive), or that has no Type,
                // is replaced by the member offer, which may itself be null.
                if(offer == null || !"dorrerel".Equals(offer.Type, StringComparison.OrdinalIgnoreCase)) {
                    offer = info.MemberOffer;
                }

                // With no usable offer, Price keeps the standard price and no discount is worked
                // out.
                if(offer == null) {
                    return;
                }

                Price = offer.Price;

                if(offer.PublicPrice != null)
                    OldPrice = offer.PublicPrice.Value;

                Availability = offer.Availability ?? string.Empty;

                CarriageCost = offer.CarriageCost;

                if(info.MemberOffer != null) {
                    MemberPrice = info.MemberOffer.Price;
                    HasMemberPrice = true;
                }

                // Example: OldPrice 50 and Price 40 give DiscountValue 10 and DiscountPercent 100
                // / (50 / 10) = 20.
                if(Price < OldPrice) {
                    HasDiscount = true;
                    DiscountValue = (OldPrice - Price);
                    DiscountPercent = Math.Round(100 / (OldPrice / DiscountValue));
                }
            }
        }

        public double Price { get; set; }
        public double OldPrice { get; set; }
        public bool HasMemberPrice { get; private set; }
        public double MemberPrice { get; set; }
        public double CarriageCost { get; set; }
        public double DiscountValue { get; set; }
        public double DiscountPercent { get; set; }
        public string Availability { get; set; }
        public bool HasDiscount { get; private set; }
        /// <summary>
        /// The 0.001 threshold counts a price that is zero, or differs from zero only by rounding
        /// error, as no price.
        /// </summary>
        public bool HasPrice { get { return Price > 0.001; } }
    }
}
