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
        /// <summary> Set once the full glass has asked for the visit; cleared by ResetFragment. </summary>
        private bool _isRequested;

        public override void PreCreateView()
        {
            _glass = RootView.FindViewById<CustomImageView>(Resource.Id.GetDrinkFillGreen);
            _glass.FillAnimationFinished += OnGlassFilled;
            _glass.SetOnTouchListener(this);
        }

        /// <summary>
        /// Touch down fills the glass, touch up lets it run back down unless it is full. A full
        /// glass that has asked for the visit takes no more touches until it is reset.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            if (_isRequested)
            {
                return true;
            }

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

        private void OnGlassFilled()
        {
            if (_isRequested)
            {
                return;
            }

            _isRequested = true;
            OnVisitRequested.SafeInvoke();
        }

        /// <summary>
        /// Empties the glass.
        /// </summary>
        public override void ResetFragment()
        {
            _isRequested = false;

            if (_glass != null)
            {
                _glass.Reset();
            }
        }
    }
}
