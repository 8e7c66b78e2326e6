/*
 * Defines the place payloads: ReceivedPlaces wraps an array of places, ReceivedPlace wraps one,
 * and PlaceData holds a place's fields and pictures. Each class takes its Error from the
 * JsonConstructor parameter and keeps a JSON-ignored Status that starts as Error.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LorraTec.Modules.WebService.ReceiveObjects
{
    public class ReceivedPlaces
    {
        [JsonIgnore]
        public ReceivedError Error;
        /// <summary>
        /// Throws NullReferenceException if the response had no "data" array.
        /// </summary>
        [JsonIgnore]
        public int Length => Data.Length;

        [JsonProperty("data")]
        private PlaceData[] Data { get; set; }

        /// <summary>
        /// Returns null for an out-of-range index instead of throwing. With 3 places, indexes 0 to
        /// 2 return places, while -1 and 3 return null. A missing "data" array still throws.
        /// </summary>
        public PlaceData this[int index] => (index >= 0 && index < Data.Length) ? Data[index] : null;

        [JsonIgnore]
        public ReceivedObjectStatus Status = ReceivedObjectStatus.Error;

        [JsonConstructor]
        public ReceivedPlaces(ReceivedError error)
        {
            Error = error;
        }
    }

    public class ReceivedPlace
    {
        [JsonIgnore]
        public ReceivedError Error;
        /// <summary>
        /// The private setter can still be filled by Newtonsoft because the property is marked
        /// JsonProperty.
        /// </summary>
        [JsonProperty("data")]
        public PlaceData Data { get; private set; }

        [JsonIgnore]
        public ReceivedObjectStatus Status = ReceivedObjectStatus.Error;

        [JsonConstructor]
        public ReceivedPlace(ReceivedError error)
        {
            Error = error;
        }
    }

    public class PlaceData
    {
        [JsonIgnore]
        public ReceivedError Error;

        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }
        [JsonProperty("title")]
        public string Title { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        [JsonProperty("workingHours")]
        public string WorkingHours { get; set; }
        [JsonProperty("drinks")]
        public string Drinks { get; set; }
        [JsonProperty("website")]
        public string Website { get; set; }
        [JsonProperty("phone")]
        public string Phone { get; set; }
        [JsonProperty("city")]
        public string City { get; set; }
        /// <summary>
        /// IsEditorsChoice is filled from the JSON "approved" flag.
        /// </summary>
        [JsonProperty("approved")]
        public bool IsEditorsChoice { get; set; }
        /// <summary>
        /// Typed as object, so it holds whatever Newtonsoft produces for the token, such as a boxed
        /// double or a string. Callers must convert it before use.
        /// </summary>
        [JsonProperty("lat")]
        public object Latitude { get; set; }
        [JsonProperty("lng")]
        public object Longitude { get; set; }
        [JsonProperty("pics")]
        public List<Pic> Pics { get; set; }
        [JsonProperty("likes")]
        public int Likes { get; set; }
        [JsonProperty("voted")]
        public bool Voted { get; set; }
        [JsonProperty("servings")]
        public int Servings { get; set; }

        [JsonIgnore]
        public ReceivedObjectStatus Status = ReceivedObjectStatus.Error;

        /// <summary>
        /// AppDataManager also calls this with null to build its placeholder bar item.
        /// </summary>
        [JsonConstructor]
        public PlaceData(ReceivedError error)
        {
            Error = error;
        }
    }

    public class Pic
    {
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("url")]
        public string Url { get; set; }
    }
}
