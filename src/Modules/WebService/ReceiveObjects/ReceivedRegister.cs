/*
 * Parses a registration response whose "data" object is a LoginData user record.
 */
using Newtonsoft.Json;

namespace LorraTec.Modules.WebService.ReceiveObjects
{
    public class ReceivedRegister
    {
        [JsonProperty("data")]
        public LoginData Data;
        [JsonIgnore]
        public ReceivedError Error;

        [JsonIgnore]
        public ReceivedObjectStatus Status = ReceivedObjectStatus.Error;

        /// <summary>
        /// The parameter is named message, so Newtonsoft binds it from a JSON member of that name
        /// rather than from "error".
        /// </summary>
        [JsonConstructor]
        public ReceivedRegister(ReceivedError message)
        {
            Error = message;
        }
    }
}
