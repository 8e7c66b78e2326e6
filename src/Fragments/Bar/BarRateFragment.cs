using System;
using Android.Widget;
using LorraTec.Extensions;

namespace LorraTec.Fragments.Bar
{
    /// <summary>
    /// Bar activity page where the visit is rated with a like or a dislike.
    /// </summary>
    public class BarRateFragment : ExtendedViewPagerFragment
    {
        /// <summary> Raised once per visit with true for a like, false for a dislike. </summary>
        public event Action<bool> OnRated;

        private bool _isRated;

        public override void PreCreateView()
        {
            RootView.FindViewById<ImageButton>(Resource.Id.RateBarLike).Click += (o, e) => Rate(true);
            RootView.FindViewById<ImageButton>(Resource.Id.RateBarDislike).Click += (o, e) => Rate(false);
        }

        private void Rate(bool isLike)
        {
            // One rating per visit; a second tap before the reset sends nothing.
            if (_isRated)
            {
                return;
            }

            _isRated = true;
            OnRated.SafeInvoke(isLike);
        }

        public override void ResetFragment()
        {
            _isRated = false;
        }
    }
}
