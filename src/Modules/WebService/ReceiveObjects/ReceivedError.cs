/*
 * Describes an error response as a numeric code plus lists of messages for each field. Status
 * starts as Error and is ignored by JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LorraTec.Modules.WebService.ReceiveObjects
{
    public class ReceivedError
    {
        [JsonProperty("code")]
        public int Code;
        [JsonProperty("errors")]
        public ErrorsList Errors;

        [JsonIgnore] public ReceivedObjectStatus Status = ReceivedObjectStatus.Error;
    }

    public class ErrorsList
    {
        /// <summary>
        /// Counts only Email and Password messages, so 1 email and 2 lastName messages give a Count
        /// of 1.
        /// </summary>
        [JsonIgnore] public int Count => Email.Count + Password.Count;

        [JsonProperty("email")]
        public List<string> Email = new List<string>();
        [JsonProperty("password")]
        public List<string> Password = new List<string>();
        [JsonProperty("lastName")]
        public List<string> LastName = new List<string>();
    }
}
