/*
 * Wraps a JSON list found under the "data" key into a typed List.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Model.Facebook
{
    public class FBDataList<T>
	{
        [JsonProperty("data")]
        public List<T> Data { get; set; }
    }
}
