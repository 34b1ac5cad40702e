/*
 * Generic JSON envelope: string status, a typed payload under "data", and a message.
 */
using Newtonsoft.Json;
namespace Logic
{
    public class RestResult<T>
	{
        [JsonProperty("status")]
        public string Status {get;set;}

        [JsonProperty("data")]
        public T Data { get;set;}

        [JsonProperty("message")]
        public string Message {get;set;}
    }
}
