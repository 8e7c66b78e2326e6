/*
 * Declares an empty abstract base class for web models.
 */
namespace LorraTec.Models.WWW
{
    public abstract class Model
    {
    }
}
