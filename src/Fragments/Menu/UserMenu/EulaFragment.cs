/*
 * Declares no members; everything comes from TouchProofFragment over a CustomRelativeLayout.
 */
using Android.OS;
using Android.Views;
using LorraTec.Data.Components;

namespace LorraTec.Fragments.Menu.UserMenu
{
    public class EulaFragment : TouchProofFragment<CustomRelativeLayout>
    {
    }
}
