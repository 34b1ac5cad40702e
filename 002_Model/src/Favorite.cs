/*
 * Holds a saved favourite read from JSON: its kind, its identifiers, its display text and its
 * prices kept as strings. Two favourites are equal when their IDs match, ignoring case under the
 * current culture, and their Types match. GetHashCode follows the same rule, so equal favourites
 * hash alike in sets and dictionaries.
 */
using System;
using Newtonsoft.Json;
using JsonCustomConverters;

namespace Model
{
    public class Favorite
    {
        /// <summary>
        /// Default constructor for serialisation purpose only; do not use !
        /// </summary>
        public Favorite() { }

        [JsonProperty("Type")]
        public FavoriteType Type { get; set; }

        [JsonProperty("ID")]
        public string ID { get; set; }

        [JsonProperty("EAN")]
        public string EAN { get; set; }

        [JsonProperty("Title")]
        public string Title { get; set; }

        [JsonProperty("SubTitle")]
        public string SubTitle { get; set; }

        [JsonProperty("ImageUrl")]
        public string ImageUrl { get; set; }

        [JsonProperty("Price")]
        public string Price { get; set; }

        [JsonProperty("OldPrice")]
        public string OldPrice { get; set; }

        [JsonProperty("UserReviewAverage")]
        public string UserReviewAverage { get; set; }
       
        /// <summary>
        /// Compares identity fields only; titles, prices and the other display fields play no part.
        /// </summary>
        public override bool Equals(object obj)
        {
            // A null argument makes the favourites unequal rather than raising an error.
            if (obj == null)
            {
                return false;
            }

            // The as-cast yields null for any other type, which falls through to the false branch.
            Favorite fav = obj as Favorite;
            if (fav != null)
            {
                // Expects the compared favourite to have a non-null ID. Example: IDs "ab12" and
                // "AB12" with the same Type are equal.
                return fav.ID.Equals(ID, StringComparison.CurrentCultureIgnoreCase)
                    && fav.Type == Type;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Combines ID and Type with the 17/23 scheme, e.g. 17*23 + h(ID), then *23 + h(Type);
        /// h(ID) ignores case, as Equals does.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 17;
            hash = hash * 23 + StringComparer.CurrentCultureIgnoreCase.GetHashCode(ID);
            hash = hash * 23 + Type.GetHashCode();
            return hash;
        }
    }
}
