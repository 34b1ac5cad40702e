/*
 * Integer status and message; AbstractResponse reads this from its "result" key.
 */
using Newtonsoft.Json;
namespace Model.LogicResponses
{
    public class ServiceResponse
	{
        [JsonProperty("status")]
        public int status { get; set; }

        [JsonProperty("message")]
        public string message { get; set; }
    }
}
