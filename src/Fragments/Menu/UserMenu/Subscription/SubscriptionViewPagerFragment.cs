/*
 * Pager for the three subscription pages: it owns the buy, days-left and disabled fragments. It
 * forwards billing products to the buy page and a timer refresh to the days-left page, and routes
 * the disabled page's buttons to a page change or to InviteClick.
 */
using System;
using System.Collections.Generic;
using Android.Support.V4.App;
using LorraTec.Extensions;
using LorraTec.Modules;
using LorraTec.Modules.WebService;
using LorraTec.Modules.WebService.ReceiveObjects;
using Xamarin.InAppBilling;

namespace LorraTec.Fragments.Menu.UserMenu.Subscription
{
    public class SubscriptionViewPagerFragment : ViewPagerFragmentBase
    {
        private SubscriptionBuyFragment _buyFragment = new SubscriptionBuyFragment();
        private SubscriptionLeftFragment _activeFragment = new SubscriptionLeftFragment();
        private SubscriptionDisabledFragment _disabledFragment = new SubscriptionDisabledFragment();

        public event Action InviteClick;
        
        public SubscriptionViewPagerFragment(ViewPagerParams settings) : base(settings)
        {
            BuildViewPagerContent();
        }

        /// <summary>
        /// Called from the constructor. Here it only wires the disabled page's events, and a buy
        /// tap moves to page 2 with animation.
        /// </summary>
        protected override void BuildViewPagerContent()
        {
            _disabledFragment.OnBuy += () =>
            {
                ViewPager.SetCurrentItem(2, true);
            };
            _disabledFragment.OnInvite += () =>
            {
                InviteClick.SafeInvoke();
            };
        }

        public void SetData(List<Product> items)
        {
            _buyFragment.SetData(items);
            _activeFragment.SetTimer();
        }

        public override void ResetFragment()
        {
            ReceivedSubscriptionInfo sub = AppController.Instance.DataManager.CurrentUser.Subscription;
            // For example, 120 minutes left gives 0, while no subscription or 0 minutes gives 1.
            var defaultResetPos = sub != null && sub.TimeLeftMinutes > 0 ? 0 : 1;

            if (ViewPager == null)
                return;
            // Only a pager resting on page 0 is moved, and other pages keep their place.
            if (ViewPager.CurrentItem == 0)
                ViewPager.SetCurrentItem(defaultResetPos, false);
            base.ResetFragment();
        }

        protected override void Dispose(bool disposing)
        {
            // The child fragments are created by this class, so it disposes them along with
            // itself.
            _buyFragment.Dispose();
            _activeFragment.Dispose();
            _disabledFragment.Dispose();

            _buyFragment = null;
            _activeFragment = null;
            _disabledFragment = null;

            base.Dispose(disposing);
        }
    }
}
