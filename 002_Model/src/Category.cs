/*
 * Maps a JSON category that can arrive in two shapes. The catalog shape uses lowercase keys such
 * as id, parentID, leaf and bestsellers. The taxonomy shape uses Children, Count, Label, Level and
 * Id. Both sets sit on one class, so the keys a payload lacks leave their properties at null, zero
 * or false.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Model
{
    public class Category
    {
        #region Catalog

        [JsonProperty("id")]
        public int id { get; set; }

        [JsonProperty("parentID")]
        public int parentID { get; set; }

        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("icon")]
        public string icon { get; set; }

        [JsonProperty("order")]
        public int order { get; set; }

        [JsonProperty("leaf")]
        public bool leaf { get; set; }

        [JsonProperty("highlight")]
        public string highlight { get; set; }

        [JsonProperty("image")]
        public string image { get; set; }

        [JsonProperty("bestsellers")]
        public List<Product> bestsellers { get; set; }

        #endregion

        #region Taxonomy

        [JsonProperty("Children")]
        public List<Child> Children { get; set; }

        [JsonProperty("Count")]
        public int Count { get; set; }

        [JsonProperty("Label")]
        public string Label { get; set; }

        [JsonProperty("Level")]
        public int Level { get; set; }

        /// <summary>
        /// The taxonomy key "Id" lands in IdFr, kept apart from the property id above, which takes
        /// the lowercase key.
        /// </summary>
        [JsonProperty("Id")]
        public int IdFr { get; set; }

        [JsonProperty("bestsellerPath")]
        public string BestsellerPath { get; set; }
        #endregion
    }
}
