/*
 * Page showing the whole days left on the current user's subscription, with an invite button that
 * raises OnInvite. SetTimer fills the count on start, on reset and when the owning pager passes
 * new data. When offline, it shows the connection dialog instead.
 */
using System;
using System.Globalization;
using Android.App;
using LorraTec.Data.Components;
using LorraTec.Extensions;
using LorraTec.Fragments.Dialog;
using LorraTec.Modules;
using Connectivity.Plugin;

namespace LorraTec.Fragments.Menu.UserMenu.Subscription
{
    public class SubscriptionLeftFragment : TouchProofFragment<CustomRelativeLayout>
    {
        public event Action OnInvite;

        private CustomButton _inviteButton;
        private CustomTextView _daysLeftText;

        public override void OnStart()
        {
            _inviteButton = RootView.FindViewById<CustomButton>(Resource.Id.invite_button);
            _daysLeftText = RootView.FindViewById<CustomTextView>(Resource.Id.days_left_text);

            SetTimer();

            _inviteButton.Click += (o, e) =>
            {
                OnInvite.SafeInvoke();
            };

            base.OnStart();
        }

        private void Retry(object sender, EventArgs e)
        {
        }

        private void CheckConnection()
        {
            // An earlier dialog with this tag is removed in the same transaction, so only one is
            // shown, and the transaction goes on the back stack.
            FragmentTransaction ft = FragmentManager.BeginTransaction();
            Fragment prev = FragmentManager.FindFragmentByTag("dialogConnectSub");
            if (prev != null)
            {
                ft.Remove(prev);
            }
            ft.AddToBackStack(null);

            DialogConnectFragment dialogFragment = DialogConnectFragment.NewInstance(null);

            dialogFragment.DialogClosed += Retry;

            dialogFragment.Show(ft, "dialogConnectSub");

        }
        /// <summary>
        /// MenuActivity resets the page before showing it, so the days are counted from the
        /// subscription as it is then, not as it was when the page started.
        /// </summary>
        public override void ResetFragment()
        {
            SetTimer();
        }

        public void SetTimer()
        {
            // Before the first start the view hasn't been found yet, so calls from the pager's
            // SetData do nothing then.
            if (_daysLeftText == null)
                return;
            if (!CrossConnectivity.Current.IsConnected)
            {
                CheckConnection();
                return;
            }
            var user = AppController.Instance.DataManager.CurrentUser;

            if (user == null || user.Subscription == null)
            {
                // No user or no subscription shows a fixed text instead of a number.
                _daysLeftText.Text = "Недоступно";
                return;
            }
            
            var t = TimeSpan.FromMinutes(user.Subscription.TimeLeftMinutes);

            // Days are whole and truncated: 2000 minutes is about 1.39 days and shows 1. The
            // invariant culture keeps the digits plain.
            _daysLeftText.Text = ((int)t.TotalDays).ToString(CultureInfo.InvariantCulture);
        }
    }
}
