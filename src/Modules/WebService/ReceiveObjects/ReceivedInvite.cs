/*
 * Parses an invite response. The JSON "data" object fills a private ReceivedInviteData, and Code
 * reads the invite code from it. Newtonsoft builds the object through the JsonConstructor and
 * binds its error parameter by name.
 */
using Newtonsoft.Json;

namespace LorraTec.Modules.WebService.ReceiveObjects
{
    public class ReceivedInvite
    {
        [JsonProperty("data")]
        private ReceivedInviteData Data { get; set; }
        /// <summary>
        /// Throws NullReferenceException when the response had no "data" object.
        /// </summary>
        public string Code => Data.Code;

        [JsonIgnore]
        public ReceivedError Error;
        /// <summary>
        /// Not read from JSON, so it stays Error until the caller sets it.
        /// </summary>
        [JsonIgnore]
        public ReceivedObjectStatus Status = ReceivedObjectStatus.Error;
        [JsonConstructor]
        public ReceivedInvite(ReceivedError error)
        {
            Error = error;
        }
    }

    public class ReceivedInviteData
    {
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("type")]
        public string Type { get; set; }
        [JsonProperty("code")]
        public string Code { get; set; }
        [JsonProperty("userId")]
        public int UserId { get; set; }
    }
}
