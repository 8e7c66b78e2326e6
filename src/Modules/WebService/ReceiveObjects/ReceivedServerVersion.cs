/*
 * Parses a server version response. Version reads the "version" string from the private "data"
 * object and throws NullReferenceException when that object was missing.
 */
using Newtonsoft.Json;

namespace LorraTec.Modules.WebService.ReceiveObjects
{
    public class ReceivedServerVersion
    {
        [JsonProperty("data")]
        private VersionData Data { get; set; }
        public string Version => Data.Version;

        [JsonIgnore]
        public ReceivedError Error;
        [JsonIgnore]
        public ReceivedObjectStatus Status = ReceivedObjectStatus.Error;
        [JsonConstructor]
        public ReceivedServerVersion(ReceivedError error)
        {
            Error = error;
        }
    }

    public class VersionData
    {
        [JsonProperty("version")]
        public string Version { get; set; }
    }
}
