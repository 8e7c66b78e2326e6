/*
 * Intro page with no behavior of its own, passing its three resource ids to the base.
 */
namespace LorraTec.Fragments.Intro
{
    public class IntroFreeVersion : IntroFragmentBase
    {
        public IntroFreeVersion(int headerId, int textId, int drawableId)
            : base(headerId, textId, drawableId)
        {
        }
    }
}
