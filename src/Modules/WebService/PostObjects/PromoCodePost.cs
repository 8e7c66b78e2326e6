/*
 * Carries a promo code as a JSON body under the key "code".
 */
using Newtonsoft.Json;

namespace LorraTec.Modules.WebService.PostObjects
{
    public class PromoCodePost
    {
        [JsonProperty("code")]
        public string Code;

        public PromoCodePost(string code)
        {
            Code = code;
        }
    }
}
