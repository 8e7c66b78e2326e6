/*
 * Side menu with five buttons, each raising OnButtonClick with its own SideMenuItem. The first
 * touch that reaches OnTouch raises OnExit and is consumed. Later touches are consumed without an
 * event until ResetFragment clears the flag.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using LorraTec.Data;
using LorraTec.Data.Animation;
using LorraTec.Data.Components;
using LorraTec.Extensions;
using LorraTec.Fragments.Menu.UserMenu;

namespace LorraTec.Fragments.Menu
{
    public class UserMenuFragment : TouchProofFragment<CustomRelativeLayout>
    {
        public event Action OnExit;
        public event Action<SideMenuItem> OnButtonClick;

        /// <summary>
        /// Latches after the first OnTouch, so OnExit fires once per reset.
        /// </summary>
        private bool _hasExited = false;

        private Button _helpButton;
        private Button _eulaButton;
        private Button _inviteButton;
        private Button _settingsButton;
        private Button _subscriptionButton;

        /// <summary>
        /// The buttons are looked up and their handlers attached at the first start only.
        /// </summary>
        public override void OnStart()
        {
            if (_helpButton == null)
            {
                _helpButton = RootView.FindViewById<Button>(Resource.Id.helpButton);
                _eulaButton = RootView.FindViewById<Button>(Resource.Id.eulaButton);
                _inviteButton = RootView.FindViewById<Button>(Resource.Id.inviteButton);
                _settingsButton = RootView.FindViewById<Button>(Resource.Id.settingsButton);
                _subscriptionButton = RootView.FindViewById<Button>(Resource.Id.subscriptionButton);


                // Each button maps to exactly one SideMenuItem; the subscriber decides what to
                // open.
                _helpButton.Click += (o, e) => OnButtonClick.SafeInvoke(SideMenuItem.Help);
                _eulaButton.Click += (o, e) => OnButtonClick.SafeInvoke(SideMenuItem.Eula);
                _inviteButton.Click += (o, e) => OnButtonClick.SafeInvoke(SideMenuItem.Invite);
                _subscriptionButton.Click += (o, e) => OnButtonClick.SafeInvoke(SideMenuItem.Subscription);
                _settingsButton.Click += (o, e) => OnButtonClick.SafeInvoke(SideMenuItem.Settings);
            }
            base.OnStart();
        }

        public override void ResetFragment()
        {
            // Has to be called before the menu is used again, or later touches never raise OnExit.
            _hasExited = false;
            base.ResetFragment();
        }

        public override bool OnTouch(View v, MotionEvent e)
        {
            if (_hasExited)
            {
                return true;
            }

            OnExit.SafeInvoke();
            _hasExited = true;
            return true;
        }
    }
}
