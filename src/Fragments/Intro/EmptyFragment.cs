/*
 * A fragment with no behavior of its own, whose reset does nothing.
 */
namespace LorraTec.Fragments.Intro
{
    public class EmptyFragment : ExtendedFragment
    {
        public override void ResetFragment()
        {
           
        }
    }
}
