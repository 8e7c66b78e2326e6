using System;
using Android.Widget;
using LorraTec.Data.Components;
using LorraTec.Extensions;

namespace LorraTec.Fragments.Menu.UserMenu
{
    /// <summary>
    /// Settings page of the user menu; logging out is left to whoever assigns OnLogout.
    /// </summary>
    public class SettingsFragment : TouchProofFragment<CustomRelativeLayout>
    {
        public Action OnLogout;
        CustomButton _exitBtnButton;

        public override void OnStart()
        {
            // The handler is attached at the first start only, so a click raises OnLogout once.
            if (_exitBtnButton == null)
            {
                _exitBtnButton = Root.FindViewById<CustomButton>(Resource.Id.exit_menu_btn);
                _exitBtnButton.Click += (o, e) =>
                {
                    OnLogout.SafeInvoke();
                };
            }

            base.OnStart();
        }
    }
}
