/*
 * Lets any JSON string deserialize itself into T with Newtonsoft's default settings.
 */
using Newtonsoft.Json;

namespace Utilities.ExtensionMethods.Json
{
    public static class JsonExtensions
    {
        public static T JsonDeserialize<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
