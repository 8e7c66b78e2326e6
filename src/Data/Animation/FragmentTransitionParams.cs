/*
 * Holds four animation resource ids for a fragment's entry and exit and for popping it off the
 * back stack.
 */
namespace LorraTec.Data.Animation
{
    public class FragmentTransitionParams
    {
        public int NewInAnimId;
        public int CurrentOutAnimId;
        public int PopInAnimId;
        public int PopOutAnimId;
    }
}
