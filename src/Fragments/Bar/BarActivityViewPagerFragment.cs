using System;
using LorraTec.Extensions;

namespace LorraTec.Fragments.Bar
{
    /// <summary>
    /// Pager of the bar activity: wait for the next drink, get a drink, rate the bar. The app turns
    /// its pages; the user does not swipe them.
    /// </summary>
    public class BarActivityViewPagerFragment : ViewPagerFragmentBase
    {
        private const int WAIT_PAGE = 0;
        private const int GET_DRINK_PAGE = 1;
        private const int RATE_PAGE = 2;
        private const int START_PAGE = WAIT_PAGE;

        /// <summary> Raised when the glass is full and the visit should be recorded. </summary>
        public event Action OnVisitRequested;
        /// <summary> Raised when the bar is rated: true for a like, false for a dislike. </summary>
        public event Action<bool> OnBarRated;

        private BarWaitFragment _waitFragment;
        private BarGetDrinkFragment _getDrinkFragment;
        private BarRateFragment _rateFragment;

        /// <summary>
        /// The page to show; kept until the pager exists, which is only from OnStart on.
        /// </summary>
        private int _wantedPage = START_PAGE;

        public BarActivityViewPagerFragment(ViewPagerParams settings) : base(settings)
        {
            BuildViewPagerContent();
        }

        protected override void BuildViewPagerContent()
        {
            if (ViewPagerFragments.Count > 0)
            {
                return;
            }

            _waitFragment = new BarWaitFragment();
            _getDrinkFragment = new BarGetDrinkFragment();
            _rateFragment = new BarRateFragment();

            _getDrinkFragment.OnVisitRequested += () => OnVisitRequested.SafeInvoke();
            _rateFragment.OnRated += isLike => OnBarRated.SafeInvoke(isLike);

            ViewPagerFragments.Add(_waitFragment);
            ViewPagerFragments.Add(_getDrinkFragment);
            ViewPagerFragments.Add(_rateFragment);
        }

        public override void OnStart()
        {
            base.OnStart();
            ApplyPage();
        }

        /// <summary>
        /// Opens the wait page when minutes are left until the next drink, else the get-a-drink
        /// page with an empty glass.
        /// </summary>
        public void Show(int minutes)
        {
            _waitFragment.SetMinutes(minutes);
            _getDrinkFragment.ResetFragment();
            OpenPage(minutes > 0 ? WAIT_PAGE : GET_DRINK_PAGE);
        }

        /// <summary>
        /// The visit is recorded: opens the rate page, ready for a new rating.
        /// </summary>
        public void VisitPlaceSuccess()
        {
            _rateFragment.ResetFragment();
            OpenPage(RATE_PAGE);
        }

        /// <summary>
        /// Back to the start page with an empty glass and no rating given.
        /// </summary>
        public override void ResetFragment()
        {
            _getDrinkFragment.ResetFragment();
            _rateFragment.ResetFragment();
            OpenPage(START_PAGE);
            base.ResetFragment();
        }

        private void OpenPage(int page)
        {
            _wantedPage = page;
            ApplyPage();
        }

        private void ApplyPage()
        {
            if (ViewPager == null)
            {
                return;
            }

            ViewPager.SetCurrentItem(_wantedPage, false);
        }
    }
}
