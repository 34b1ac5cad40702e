/*
 * Extends FBUser with a "picture" object; ToString reports only whether that picture is present,
 * alongside the id and name.
 */
using Newtonsoft.Json;
namespace Model.Facebook
{
    public class FBUserPublic : FBUser
    {
        [JsonProperty("picture")]
        public FBPictureData Picture { get; set; }

        public override string ToString()
        {
            return string.Format("[FBUserPublic {0}: has_image?{1}, name={2}]", UserId, Picture != null, Username);
        }
    }
}
