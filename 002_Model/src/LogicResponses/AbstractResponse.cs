/*
 * Base for reply models whose "result" key holds a status code and message.
 */
using Newtonsoft.Json;
namespace Model.LogicResponses
{
    public abstract class AbstractResponse
    {
        protected AbstractResponse()
        {
        }

        [JsonProperty("result")]
        public ServiceResponse result { get; set; }
    }
}
