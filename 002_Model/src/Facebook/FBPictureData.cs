/*
 * Wraps the inner picture object found under the JSON key data.
 */
namespace Model.Facebook
{
    using Newtonsoft.Json;

    public class FBPictureData
    {
        [JsonProperty("data")]
        public FBInnerPictureData Data { get; set; }
    }
}
