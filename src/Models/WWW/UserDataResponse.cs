/*
 * Declares an empty class with no members.
 */
namespace LorraTec.Models.WWW
{
    public class UserDataResponse
    {
    }
}
