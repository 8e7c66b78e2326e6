/*
 * Carries registration details as a JSON body with camelCase keys. Age is an int, so it is written
 * as a JSON number rather than a string.
 */
using Newtonsoft.Json;

namespace LorraTec.Modules.WebService.PostObjects
{
    public class RegisterPost
    {
        [JsonProperty("email")]
        public string Email;
        [JsonProperty("password")]
        public string Password;
        [JsonProperty("firstName")]
        public string FirstName;
        [JsonProperty("lastName")]
        public string LastName;
        [JsonProperty("age")]
        public int Age;

        public RegisterPost(string email, string password, string firstName, string lastName, int age)
        {
            Email = email;
            Password = password;
            FirstName = firstName;
            LastName = lastName;
            Age = age;
        }
    }
}
