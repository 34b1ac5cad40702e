/*
 * Maps the JSON fields url and is_silhouette through Newtonsoft.Json attributes.
 */
namespace Model.Facebook
{
    using Newtonsoft.Json;

    public class FBInnerPictureData
    {
        [JsonProperty("url")]
        public string URL;

        [JsonProperty("is_silhouette")]
        public bool IsSilhouete { get; set; }
    }
}
