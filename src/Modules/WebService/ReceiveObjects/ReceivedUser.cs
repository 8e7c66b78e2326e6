/*
 * Parses a user response: the private "data" object holds the user record, and the public
 * properties read through to it. ActiveUser keeps an instance of this class as its Data.
 */
using Newtonsoft.Json;

namespace LorraTec.Modules.WebService.ReceiveObjects
{
    public class ReceivedUser
    {
        [JsonProperty("data")]
        private UserWebData Data { get; set; }

        /// <summary>
        /// Each accessor throws NullReferenceException when the response had no "data" object.
        /// </summary>
        public string Email => Data.Email;
        public string FirstName => Data.FirstName;
        public string LastName => Data.LastName;
        public int Id => Data.Id;
        public int Age => Data.Age;
        /// <summary>
        /// Kept as an untyped object, in whatever form Newtonsoft produced it from the JSON token.
        /// </summary>
        public object Avatar => Data.Avatar;

        [JsonIgnore]
        public ReceivedError Error;
        
        [JsonIgnore]
        public ReceivedObjectStatus Status = ReceivedObjectStatus.Error;

        [JsonConstructor]
        public ReceivedUser(ReceivedError error)
        {
            Error = error;
        }
    }

    public class UserWebData
    {
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("email")]
        public string Email { get; set; }
        [JsonProperty("firstName")]
        public string FirstName { get; set; }
        [JsonProperty("lastName")]
        public string LastName { get; set; }
        /// <summary>
        /// This key is capitalized, unlike the others. Newtonsoft's default matching is
        /// case-insensitive when reading, so a lowercase "age" key also fills it.
        /// </summary>
        [JsonProperty("Age")]
        public int Age { get; set; }
        [JsonProperty("avatar")]
        public object Avatar { get; set; }
    }
}
