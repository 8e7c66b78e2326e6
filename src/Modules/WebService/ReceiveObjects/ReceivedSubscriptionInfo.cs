/*
 * Parses subscription info: whether a subscription is active and how much time is left, both read
 * from the private "data" object.
 */
using Newtonsoft.Json;

namespace LorraTec.Modules.WebService.ReceiveObjects
{
    public class ReceivedSubscriptionInfo
    {
        [JsonProperty("data")]
        private SubscriptionData Data { get; set; }
        /// <summary>
        /// Both accessors throw NullReferenceException when the response had no "data" object.
        /// </summary>
        public bool IsActive => Data.IsActive;
        /// <summary>
        /// Passes the JSON "timeLeft" integer through unchanged.
        /// </summary>
        public int TimeLeftMinutes => Data.TimeLeft;

        [JsonIgnore] public ReceivedError Error;
        [JsonIgnore] public ReceivedObjectStatus Status = ReceivedObjectStatus.Error;

        [JsonConstructor]
        public ReceivedSubscriptionInfo(ReceivedError error)
        {
            Error = error;
        }
    }

    public class SubscriptionData
    {
        [JsonProperty("active")]
        public bool IsActive { get; set; }
        [JsonProperty("timeLeft")]
        public int TimeLeft { get; set; }
    }
}
