using System;
using System.Reflection;
using Newtonsoft.Json;
using System.Globalization;
namespace JsonCustomConverters
{
    // This converter is inheriting from Newtonsoft Custom Converter class
    // this allows us to manually configure how the mark has to be converted
    // before injecting the object into the Model
	public class JsonRatingConverter : JsonConverter
	{
        private static readonly string _JSON_ELEMENT_NAME = "Rating";

        public JsonRatingConverter() : base()
        {
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType.Equals(typeof(String));
        }

        /// <summary>
        /// Writes { "Rating": value }, reading that value by reflection from a property named
        /// Rating.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object product, JsonSerializer serializer)
        {
            writer.WriteStartObject();
            writer.WritePropertyName(_JSON_ELEMENT_NAME);
            writer.WriteValue(GetRating(product));
            writer.WriteEndObject();
        }

        private String GetRating(object product)
        {
            var propInfo = product.GetType().GetProperty(_JSON_ELEMENT_NAME);
            return propInfo.GetValue(product, null).ToString();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType != JsonToken.String)
            {
                throw new Exception(String.Format("Unexpected token parsing date. Expected String, got {0}.", reader.TokenType));
            }
            
            String numb = (String)reader.Value;
            // A dot is read as the decimal mark, so "4.5" gives 4.5.
            if(numb.Contains("."))
            {
                return Single.Parse(numb, CultureInfo.InvariantCulture);
            }

            // A comma is read as the decimal mark under fr-FR, so "4,5" gives 4.5.
            if(numb.Contains(","))
            {
                return Single.Parse(numb, new CultureInfo("fr-FR").NumberFormat);
            }

            // A string with neither mark, such as "4", is a whole number; one that isn't a
            // number gives 0.
            float rating;
            Single.TryParse(numb, NumberStyles.Float, CultureInfo.InvariantCulture, out rating);
            return rating;
        }
    }
}
