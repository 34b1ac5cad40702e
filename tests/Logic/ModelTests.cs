/*
 * Checks four JSON reading rules in the model: rating strings with a comma decimal, image URLs
 * rewritten to include a pt-PT folder, a null price block, and which offer sets a product's price
 * and availability.
 */
using System.IO;
using JsonCustomConverters;
using Model;
using Newtonsoft.Json;
using Xunit;

namespace Tests.Logic
{
    public class ModelTests
    {
        /// <summary>
        /// ReadJson expects the reader to stand on the value already, so the first token is read
        /// before the converter is called directly.
        /// </summary>
        static object Read(JsonConverter converter, string json)
        {
            var reader = new JsonTextReader(new StringReader(json));
            reader.Read();
            return converter.ReadJson(reader, typeof(string), null, JsonSerializer.CreateDefault());
        }

        [Fact]
        public void ConvertersReadWholeRatingsImageFolderLinksAndMissingPrices()
        {
            Assert.Equal(4f, Read(new JsonRatingConverter(), "\"4\""));
            // The comma is taken as the decimal separator, so "4,5" becomes 4.5f.
            Assert.Equal(4.5f, Read(new JsonRatingConverter(), "\"4,5\""));
            // "pt-PT/" is inserted after "/img/", for relative and absolute URLs alike.
            Assert.Equal("/img/pt-PT/capa.jpg", JsonConvert.DeserializeObject<MediaV2>("{\"Url\":\"/img/capa.jpg\"}").Url);
            Assert.Equal("http://x/img/pt-PT/capa.jpg", JsonConvert.DeserializeObject<MediaV2>("{\"Url\":\"http://x/img/capa.jpg\"}").Url);
            // A null InfosPrice leaves ProductPrice null rather than building an empty price.
            Assert.Null(JsonConvert.DeserializeObject<Product>("{\"id\":\"7\",\"InfosPrice\":null}").ProductPrice);
        }

        [Fact]
        public void AnOfferWithoutATypeGivesWayToTheMemberOffer()
        {
            // The best new offer of 8 has no Availability, so the member offer of 9 sets the
            // price. With no member offer the price falls back to the standard 10, so the offer of
            // 8 is not used in either case.
            var price = new ProductPrice(new InfosPrice { StandardPrice = 10, BestNewOffer = new Offer { Price = 8 }, MemberOffer = new Offer { Price = 9, Availability = "Disponível" } });
            Assert.Equal(9, price.Price);
            Assert.Equal(10, new ProductPrice(new InfosPrice { StandardPrice = 10, BestNewOffer = new Offer { Price = 8 } }).Price);
            // A result whose only offer has no availability is not available.
            Assert.False(JsonConvert.DeserializeObject<PageOfResult>("{\"InfosPrice\":{\"BestNewOffer\":{\"Price\":8}}}").IsAvailable);
        }
    }
}
