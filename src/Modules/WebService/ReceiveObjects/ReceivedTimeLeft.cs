/*
 * Parses a time-left response. TimeLeftMinutes passes the JSON "timeLeft" integer through and
 * throws NullReferenceException when "data" was missing.
 */
using Newtonsoft.Json;

namespace LorraTec.Modules.WebService.ReceiveObjects
{
    public class ReceivedTimeLeft
    {
        [JsonProperty("data")]
        private TimeData Data { get; set; }
        public int TimeLeftMinutes => Data.TimeLeft;

        [JsonIgnore]
        public ReceivedError Error;
        [JsonIgnore]
        public ReceivedObjectStatus Status = ReceivedObjectStatus.Error;
        [JsonConstructor]
        public ReceivedTimeLeft(ReceivedError error)
        {
            Error = error;
        }
    }

    public class TimeData
    {
        [JsonProperty("timeLeft")]
        public int TimeLeft { get; set; }
    }
}
