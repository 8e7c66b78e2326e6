/*
 * Page with buy and invite buttons that only raise OnBuy and OnInvite, leaving the response to the
 * subscriber, such as the pager that owns it. The views are looked up and the handlers attached on
 * each start.
 */
using System;
using LorraTec.Data.Components;
using LorraTec.Extensions;

namespace LorraTec.Fragments.Menu.UserMenu.Subscription
{
    public class SubscriptionDisabledFragment : TouchProofFragment<CustomRelativeLayout>
    {
        public event Action OnBuy;
        public event Action OnInvite;

        private CustomButton _buyBtn;
        private CustomButton _inviteButton;

        public override void OnStart()
        {
            _buyBtn = RootView.FindViewById<CustomButton>(Resource.Id.buy_button);
            _inviteButton = RootView.FindViewById<CustomButton>(Resource.Id.invite_button);

            _buyBtn.Click += (o, e) =>
            {
                OnBuy.SafeInvoke();
            };
            _inviteButton.Click += (o, e) =>
            {
                OnInvite.SafeInvoke();
            };

            base.OnStart();
        }
    }
}
