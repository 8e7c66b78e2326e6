/*
 * Carries login credentials as a JSON body whose keys are "login" and "password".
 */
using Newtonsoft.Json;

namespace LorraTec.Modules.WebService.PostObjects
{
    public class LoginPost
    {
        [JsonProperty("login")]
        public string Login;
        [JsonProperty("password")]
        public string Password;

        public LoginPost(string login, string password)
        {
            Login = login;
            Password = password;
        }
    }
}
