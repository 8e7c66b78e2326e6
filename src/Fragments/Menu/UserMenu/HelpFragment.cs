/*
 * Declares no members of its own; all behaviour comes from TouchProofFragment over a
 * CustomRelativeLayout.
 */
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using LorraTec.Adapters;
using LorraTec.Data.Components;

namespace LorraTec.Fragments.Menu.UserMenu
{
    public class HelpFragment : TouchProofFragment<CustomRelativeLayout>
    {

    }
}
