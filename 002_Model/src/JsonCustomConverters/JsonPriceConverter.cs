/*
 * Json.NET converter that turns a price object in JSON into a ProductPrice. The object is first
 * read as InfosPrice by the same serializer, then handed to the ProductPrice constructor, which
 * picks the offer and works out the discount. Writing emits {"InfoPrice": ...} from the value's
 * InfoPrice property text.
 */
using System;
using System.Reflection;
using Newtonsoft.Json;
using Model;
namespace JsonCustomConverters
{
	public class JsonPriceConverter : JsonConverter
	{
        private static readonly string _JSON_ELEMENT_NAME = "InfoPrice";

        public JsonPriceConverter() : base()
        {
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType.Equals(typeof(String));
        }

        public override void WriteJson(JsonWriter writer, object product, JsonSerializer serializer)
        {
            writer.WriteStartObject();
            writer.WritePropertyName(_JSON_ELEMENT_NAME);
            writer.WriteValue(GetInfosPrice(product));
            writer.WriteEndObject();
        }

        private String GetInfosPrice(object product)
        {
            // Needs a public InfoPrice property on the runtime type with a non-null value; its
            // ToString text is what gets written.
            var propInfo = product.GetType().GetProperty(_JSON_ELEMENT_NAME);
            return propInfo.GetValue(product, null).ToString();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A null price is no price; only an object token is accepted besides, other tokens
            // throw.
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
            if (reader.TokenType != JsonToken.StartObject)
            {
                throw new Exception(String.Format("Unexpected token while {0}. Expected StartObject, got {1}.", _JSON_ELEMENT_NAME, reader.TokenType));
            }
            
            // The reader sits on StartObject, so the whole object is consumed here and the reader
            // ends on its EndObject.
            InfosPrice infoPrice = serializer.Deserialize<InfosPrice>(reader);
            ProductPrice price = null;
            if(infoPrice != null) {
                price = new ProductPrice(infoPrice);
            }
            return price;
        }
    }
}
