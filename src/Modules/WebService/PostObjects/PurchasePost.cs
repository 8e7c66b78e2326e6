/*
 * Carries a purchase signature and its data as a JSON body; the Data field is sent under the key
 * "purchaseData".
 */
using Newtonsoft.Json;

namespace LorraTec.Modules.WebService.PostObjects
{
    public class PurchasePost
    {
        [JsonProperty("signature")]
        public string Signature;

        [JsonProperty("purchaseData")]
        public string Data;

        public PurchasePost(string signature, string data)
        {
            Signature = signature;
            Data = data;
        }
    }
}
