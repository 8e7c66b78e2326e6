/*
 * Parses a login response whose "data" object holds a token and the user record, and exposes both
 * through null-safe shortcuts. Error comes in only through the JsonConstructor parameter, because
 * the field itself is ignored by JSON.
 */
using System;
using Newtonsoft.Json;

namespace LorraTec.Modules.WebService.ReceiveObjects
{
    public class ReceivedLogin
    {
        [JsonIgnore] public ReceivedError Error;
        [JsonProperty("data")] private ReceivedLoginData LoginData { get; set; }

        /// <summary>
        /// Both shortcuts return null instead of throwing when "data" was absent.
        /// </summary>
        public string Token => LoginData?.Token;
        public LoginData Data => LoginData?.Data;

        [JsonIgnore]
        public ReceivedObjectStatus Status = ReceivedObjectStatus.Error;

        [JsonConstructor]
        public ReceivedLogin(ReceivedError error)
        {
            Error = error;
        }
    }


    public class ReceivedLoginData
    {
        [JsonProperty("token")]
        public string Token;

        [JsonProperty("user")]
        public LoginData Data;
    }

    public class LoginData
    {
        [JsonProperty("id")]
        public int Id;
        [JsonProperty("email")]
        public string Email;
        /// <summary>
        /// Name holds the JSON "firstName" value.
        /// </summary>
        [JsonProperty("firstName")]
        public string Name;
        [JsonProperty("lastName")]
        public string LastName;
        [JsonProperty("age")]
        public int Age;
        [JsonProperty("createdAt")]
        public DateTime CreatedAt;
    }
}
