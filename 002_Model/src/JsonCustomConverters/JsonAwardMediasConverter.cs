/*
 * Json.NET converter for string media links. Reading takes a JSON string and inserts a "pt-PT"
 * segment after each "/img/"; writing emits an object {"Url": ...} built from the value's Url
 * property. CanConvert accepts only string targets.
 */
using System;
using System.Reflection;
using Newtonsoft.Json;
namespace JsonCustomConverters
{
	public class JsonAwardMediasConverter : JsonConverter
	{
        private static readonly string _JSON_ELEMENT_NAME = "Url";

        public JsonAwardMediasConverter() : base()
        {
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType.Equals(typeof(String));
        }

        public override void WriteJson(JsonWriter writer, object Media, JsonSerializer serializer)
        {
            writer.WriteStartObject();
            writer.WritePropertyName(_JSON_ELEMENT_NAME);
            writer.WriteValue(GetMedia(Media));
            writer.WriteEndObject();
        }

        private String GetMedia(object Media)
        {
            // Reflection looks up a public property named Url on the runtime type; the value must
            // have one and it must not be null, or the lookup or ToString fails.
            var propInfo = Media.GetType().GetProperty(_JSON_ELEMENT_NAME);
            return propInfo.GetValue(Media, null).ToString();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Only string tokens are accepted; a JSON null or number throws here.
            if (reader.TokenType != JsonToken.String)
            {
                throw new Exception(String.Format("Unexpected token parsing MediaV2. Expected String, got {0}.", reader.TokenType));
            }
            String jsonString = (String)reader.Value;
            if (jsonString.Length == 0)
            {
                return String.Empty;
            }
            int startOfResourcesString = jsonString.IndexOf("/img/");
            // A link with no "/img/" at all comes back empty.
            if (startOfResourcesString >= 0)
            {
                // Replace changes every occurrence, e.g. "/x/img/a.png" becomes
                // "/x/img/pt-PT/a.png".
                string imageURL = jsonString.Replace("/img/", "/img/pt-PT/");
                return imageURL;
            }
            return String.Empty;
        }
    }
}
