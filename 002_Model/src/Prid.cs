/*
 * Maps a JSON product reference: a catalog number and an id within that catalog.
 */
using Newtonsoft.Json;

namespace Model
{
    public class Prid
    {
        /// <summary>The catalogues' numbers, as Catalog holds them.</summary>
        public static class CatalogType
        {
            /// <summary>
            /// Catalog holds 2 for the CD catalogue.
            /// </summary>
            public const int CD = 2;
        }

        [JsonProperty("Catalog")]
        public int Catalog { get; set; }

        [JsonProperty("Id")]
        public int Id { get; set; }
    }
}
