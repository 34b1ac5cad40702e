/*
 * Opening times for one period: the period label and integer opening and closing hours.
 */
using Newtonsoft.Json;
namespace Model {
    public class Schedule {
        [JsonProperty("period")]
        public string Period {get;set;}
        [JsonProperty("openingHour")]
        public int OpeningHour {get;set;}
        [JsonProperty("closingHour")]
        public int ClosingHour {get;set;}
    }
}
