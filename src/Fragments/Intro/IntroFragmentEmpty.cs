/*
 * Intro page adding nothing to its base; the constructor forwards header, text and drawable ids.
 */
namespace LorraTec.Fragments.Intro
{
    public class IntroFragmentEmpty : IntroFragmentBase
    {
        public IntroFragmentEmpty(int headerId, int textId, int drawableId)
            : base(headerId, textId, drawableId)
        {
        }
    }
}
