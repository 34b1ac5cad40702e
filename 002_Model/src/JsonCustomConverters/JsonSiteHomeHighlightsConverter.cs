/*
 * Json.NET converter applied to SiteHomeHighlight.Link: it shortens a link string to the numeric
 * id that follows "/a" before an "SID=" marker, and leaves other links as they are.
 */
using System;
using System.Reflection;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace JsonCustomConverters
{
	public class JsonSiteHomeHighlightsConverter : JsonConverter
	{
        private static readonly string _JSON_ELEMENT_NAME = "Link";

        public JsonSiteHomeHighlightsConverter() : base()
        {
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType.Equals(typeof(String));
        }

        public override void WriteJson(JsonWriter writer, object Link, JsonSerializer serializer)
        {
        }

        private String GetLink(object Link)
        {
            var propInfo = Link.GetType().GetProperty(_JSON_ELEMENT_NAME);
            return propInfo.GetValue(Link, null).ToString();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Only string tokens are accepted; a JSON null or any other token throws.
            if (reader.TokenType != JsonToken.String)
            {
                throw new Exception(String.Format("Unexpected token parsing Link. Expected String, got {0}.", reader.TokenType));
            }

            String jsonString = (String)reader.Value;
            if (jsonString.Length == 0)
            {
                return String.Empty;
            }

            // The lazy .*? stops at the first "SID=" after an "/a" followed by a digit, matched
            // case-insensitively; the second pattern then takes the first digit run of that match,
            // which starts right after "/a".
            string regExString = "/a\\d.*?SID=";
            string regExIDString = "\\d+";

            Regex regEx = new Regex(regExString, RegexOptions.IgnoreCase);
            Regex regEx2 = new Regex(regExIDString, RegexOptions.IgnoreCase);

            Match m = regEx.Match(jsonString);
            
            if (m.Success)
            {
                Match m2 = regEx2.Match(m.Captures[0].ToString());
                if (m2.Success)
                {
                    // Example: "/shop/a12345/item?SID=7" matches "/a12345/item?SID=" and returns
                    // "12345".
                    return m2.Captures[0].ToString();
                }
            }

            // A link without that pattern, or an empty digit match, is returned unchanged.
            return jsonString;
        }
    }
}
