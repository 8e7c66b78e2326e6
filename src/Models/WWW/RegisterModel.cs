/*
 * Declares an empty class deriving from Model.
 */
namespace LorraTec.Models.WWW
{
    public class RegisterModel : Model
    {
    }
}
