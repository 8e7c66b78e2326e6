/*
 * Adds nothing to its base class and keeps only the touch-consuming layout behavior.
 */
using LorraTec.Data.Components;

namespace LorraTec.Fragments.Menu.UserMenu
{
    public class VisitedListFragment : TouchProofFragment<CustomRelativeLayout>
    {
    }
}
