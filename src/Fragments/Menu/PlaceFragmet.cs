/*
 * Detail screen for one bar, holding a details child and a bar-activity pager child in one
 * container. SetData fills the header and the details child. A drink request from the details
 * checks the connection and an active subscription, then asks the web service for the time left.
 * The reply shows the activity child over the details, on the back stack. Visit and rating
 * requests from the activity child go to the web service, and a rating closes the screen once app
 * data is updated. ResetFragment returns to the details child.
 */
using System;
using LorraTec.Adapters.Data;
using LorraTec.Data.Animation;
using LorraTec.Data.Components;
using LorraTec.Extensions;
using LorraTec.Fragments.Bar;
using LorraTec.Fragments.Dialog;
using LorraTec.Fragments.Menu.UserMenu;
using LorraTec.Models;
using LorraTec.Modules;
using Xamarin.Geolocation;
using ApplicationException = System.ApplicationException;
using Connectivity.Plugin;
using Flurry.Analytics;
using YandexMetricaPCL;


namespace LorraTec.Fragments.Menu
{
    public class PlaceFragmet : TouchProofFragment<CustomLinearLayout>
    {
        public event Action RequestSubscription;
        public event Action OnClose;
        public event Action<ExtendedFragment> OnBackstackedFragment;

        private BarMainFragment _barMainFragment = new BarMainFragment();
        /// <summary>
        /// With HasDots false, the pager builds no dot row and SelectDot returns at once.
        /// </summary>
        private BarActivityViewPagerFragment _activityFragment = new BarActivityViewPagerFragment(new ViewPagerParams() {HasDots = false, IsInteractable = false});
        private ExtendedFragment _currentFragment;
        private FragmentTransitionParams _barActivityParams = new FragmentTransitionParams() {NewInAnimId = Resource.Animation.slide_in_left, CurrentOutAnimId = Resource.Animation.slide_out_left, PopInAnimId = Resource.Animation.slide_in_right, PopOutAnimId = Resource.Animation.slide_out_left};
        /// <summary>
        /// All four slots use the placeholder animation; this set is used for the switch back to
        /// the details on reset.
        /// </summary>
        private FragmentTransitionParams _resetParams = new FragmentTransitionParams() {NewInAnimId = Resource.Animation.placeholder, CurrentOutAnimId = Resource.Animation.placeholder, PopInAnimId = Resource.Animation.placeholder, PopOutAnimId = Resource.Animation.placeholder};

        private const string BAR_MAIN_TAG = "barMain";
        private const string ACTIVITY_TAG = "activity";

        private CustomTextView _nameHeader;
        private MenuBarItem _currentItem;

        public override void OnStart()
        {
            _nameHeader = RootView.FindViewById<CustomTextView>(Resource.Id.barHeader);
            // The children are added once, the details current and the activity view hidden.
            if (_currentFragment == null)
            {
                var trans = FragmentManager.BeginTransaction();
                AddFragmentTransaction(trans, _barMainFragment, Resource.Id.placeMainContainer, BAR_MAIN_TAG);
                AddFragmentTransaction(trans, _activityFragment, Resource.Id.placeMainContainer, ACTIVITY_TAG);
                trans.Hide(_activityFragment);
                trans.Commit();
                _currentFragment = _barMainFragment;

                _barMainFragment.OnDrinkRequested += DrinkRequested;
                _activityFragment.OnVisitRequested += VisitRequested;
                _activityFragment.OnBarRated += BarRated;
            }
            base.OnStart();
        }

        private void Retry(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The earlier dialog under the same tag is removed in the same transaction, so a second
        /// offline request does not stack a dialog on the first.
        /// </summary>
        private void CheckConnection()
        {
            var trans = FragmentManager.BeginTransaction();
            var old = FragmentManager.FindFragmentByTag("dialogConnectPlace");
            if (old != null)
            {
                trans.Remove(old);
            }
            trans.AddToBackStack(null);
            DialogConnectFragment dialog = DialogConnectFragment.NewInstance(null);
            dialog.DialogClosed += Retry;
            dialog.Show(trans, "dialogConnectPlace");
        }

        private void OnDrink()
        {
            if (!CrossConnectivity.Current.IsConnected)
            {
                CheckConnection();
                return;
            }
            var user = AppController.Instance.DataManager.CurrentUser;
            // A missing user, a missing subscription or an inactive one each sends the user to
            // subscribe instead of requesting the time left.
            if (user == null || user.Subscription == null || !user.Subscription.IsActive)
            {
                RequestSubscription.SafeInvoke();
                return;
            }

            // The handler is attached per request and removes itself on the reply, which then
            // opens the activity child.
            AppController.Instance.WebServiceController.TimeLeftReceived += OnUserDataReceivedHandler;
            AppController.Instance.WebServiceController.SendTimeLeftRequest();
        }

        private void OnRequestVisit()
        {
            if (!CrossConnectivity.Current.IsConnected)
            {
                CheckConnection();
                return;
            }
            // Same self-removing handler pattern as the time-left request.
            AppController.Instance.WebServiceController.OnPlaceVisitReceived += OnVisitReceivedHandler;
            AppController.Instance.WebServiceController.SendVisitPlaceRequest(_currentItem);
        }

        private void OnBarRated(bool status)
        {
            if (!CrossConnectivity.Current.IsConnected)
            {
                CheckConnection();
                return;
            }
            // The screen closes only when the app controller reports updated data, through
            // CloseFragment, which then detaches itself.
            AppController.Instance.WebServiceController.SendLike(_currentItem.Id, status);
            AppController.Instance.AppDataUpdated += CloseFragment;
            // One analytics entry, keyed by the bar title and valued Like or Dislike.
            var param = new System.Collections.Generic.Dictionary<string, string>
            {
                {_currentItem.Title, status ? "Like" :  "Dislike"}
            };
            YandexMetrica.Implementation.ReportEvent("BarStat", param);
            FlurryAgent.LogEvent("Bar Event", param);
        }

        private void OnVisitReceivedHandler(bool status)
        {
            AppController.Instance.WebServiceController.OnPlaceVisitReceived -= OnVisitReceivedHandler;
            if (status)
            {
                _activityFragment.VisitPlaceSuccess();
            }
            else
            {
                // A refused visit goes back as if the user had pressed Back.
                Activity.OnBackPressed();
            }
        }

        private void CloseFragment()
        {
            // Ends the timed analytics event that ShowFragment started.
            FlurryAgent.EndTimedEvent("Bar Attraction Duration");
            _activityFragment.ResetFragment();
            AppController.Instance.AppDataUpdated -= CloseFragment;
            OnClose.SafeInvoke();
        }

        private void ShowFragment(ExtendedFragment fragment, bool isBackstacked, FragmentTransitionParams animParams, bool hidePrevious = true)
        {
            // Runs the queued transactions first, so the adds from OnStart have taken effect
            // before this transaction hides or shows.
            FragmentManager.ExecutePendingTransactions();
            Android.App.FragmentTransaction trans = FragmentManager.BeginTransaction();
            trans.SetCustomAnimations(animParams.NewInAnimId, animParams.CurrentOutAnimId, animParams.PopInAnimId, animParams.PopOutAnimId);
            if (isBackstacked)
            {
                trans.AddToBackStack(null);
                // Listeners get the child that is being covered, before _currentFragment moves on.
                OnBackstackedFragment.SafeInvoke(_currentFragment);
            }
            // With hidePrevious false, the details stay shown under the activity child.
            if (hidePrevious)
            {
                trans.Hide(_currentFragment);
            }

            trans.Show(fragment);
            trans.Commit();
            _currentFragment = fragment;

            var param = new System.Collections.Generic.Dictionary<string, string>()
            {
                {"Bar name", _currentItem.Title}
            };
            // Starts a timed event on every switch; it reads _currentItem, so SetData must have
            // run first.
            FlurryAgent.LogEvent("Bar Attraction Duration", param, true);
        }

        public void SetData(MenuBarItem item)
        {
            _currentItem = item;
            // Needs OnStart to have run, since _nameHeader is looked up there.
            _nameHeader.Text = item.Title;
            _barMainFragment.SetData(item);
        }

        public override void ResetFragment()
        {
            // Already on the details, so there is nothing to reset.
            if (_currentFragment == _barMainFragment)
            {
                return;
            }

            if (_activityFragment != null)
            {
                _activityFragment.ResetFragment();
            }

            ShowFragment(_barMainFragment, false, _resetParams);
            base.ResetFragment();
        }


        private void OnUserDataReceivedHandler(Modules.WebService.ReceiveObjects.ReceivedTimeLeft time)
        {
            AppController.Instance.WebServiceController.TimeLeftReceived -= OnUserDataReceivedHandler;
            // Backstacked and without hiding the details, so Back pops the activity child and
            // leaves the details showing.
            ShowFragment(_activityFragment, true, _barActivityParams, false);
            // The time left, in minutes, is handed to the activity child after it is shown.
            _activityFragment.Show(time.TimeLeftMinutes);
        }

        protected override void Dispose(bool disposing)
        {
            _barMainFragment.Dispose();
            _barMainFragment = null;

            _activityFragment.Dispose();
            _activityFragment = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// These three wrappers forward the children's events to the handlers above.
        /// </summary>
        private void DrinkRequested()
        {
            OnDrink();
        }

        private void VisitRequested()
        {
            OnRequestVisit();
        }

        private void BarRated(bool status)
        {
            OnBarRated(status);
        }
    }
}
