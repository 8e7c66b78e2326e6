/*
 * Parses a promo activation response and exposes the server's message from the private "data"
 * object. Message throws NullReferenceException when "data" was missing.
 */
using Newtonsoft.Json;

namespace LorraTec.Modules.WebService.ReceiveObjects
{
    public class ReceivedPromoActivation
    {
        [JsonProperty("data")]
        private ActivationData Data { get; set; }
        public string Message => Data.Message;

        [JsonIgnore]
        public ReceivedError Error;
        [JsonIgnore]
        public ReceivedObjectStatus Status = ReceivedObjectStatus.Error;
        [JsonConstructor]
        public ReceivedPromoActivation(ReceivedError error)
        {
            Error = error;
        }
    }

    public class ActivationData
    {
        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
