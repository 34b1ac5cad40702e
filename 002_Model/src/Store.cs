/*
 * A store from JSON: integer id, name, email, image, a Location and a list of Schedule entries,
 * each giving the opening hours of one period.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
namespace Model {
    public class Store {
        [JsonProperty("id")]
        public int Id {get;set;}
        [JsonProperty("name")]
        public string Name {get;set;}
        [JsonProperty("email")]
        public string Email {get;set;}
        [JsonProperty("image")]
        public string Image {get;set;}
        [JsonProperty("location")]
        public Location Location {get;set;}

        [JsonProperty("schedules")]
        public List<Schedule> Schedules {get;set;}
    }
}
