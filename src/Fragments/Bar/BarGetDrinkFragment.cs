using System;
using Android.Views;
using LorraTec.Data.Components;
using LorraTec.Extensions;

namespace LorraTec.Fragments.Bar
{
    /// <summary>
    /// Bar activity page with a glass that fills while it is held; a full glass asks for the visit.
    /// </summary>
    public class BarGetDrinkFragment : ExtendedViewPagerFragment, View.IOnTouchListener
    {
        /// <summary> Raised when the glass has filled up. </summary>
        public event Action OnVisitRequested;

        private CustomImageView _glass;

        public override void PreCreateView()
        {
            _glass = RootView.FindViewById<CustomImageView>(Resource.Id.GetDrinkFillGreen);
            _glass.FillAnimationFinished += () => OnVisitRequested.SafeInvoke();
            _glass.SetOnTouchListener(this);
        }

        /// <summary>
        /// Touch down fills the glass, touch up lets it run back down unless it is full.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    _glass.AnimateFill();
                    break;
                case MotionEventActions.Up:
                case MotionEventActions.Cancel:
                    _glass.StopFillAnimation();
                    break;
            }

            return true;
        }

        /// <summary>
        /// Empties the glass.
        /// </summary>
        public override void ResetFragment()
        {
            if (_glass != null)
            {
                _glass.Reset();
            }
        }
    }
}
