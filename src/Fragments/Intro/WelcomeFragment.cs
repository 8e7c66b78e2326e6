using System;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using LorraTec.Extensions;

namespace LorraTec.Fragments.Intro
{
    /// <summary>
    /// Welcome screen shown after login. It is added hidden; each time it is shown it plays its
    /// animation once and raises OnAnimationFinished at the end.
    /// </summary>
    public class WelcomeFragment : ExtendedFragment
    {
        /// <summary> Raised when the welcome animation has played to its end. </summary>
        public event Action OnAnimationFinished;

        private TextView _welcomeText;
        /// <summary>
        /// The animation now playing; an animation that is no longer this one (after a reset) ends
        /// without raising the event.
        /// </summary>
        private Animation _animation;
        private bool _isPlayed;

        public override void OnStart()
        {
            FindViews();
            base.OnStart();
        }

        public override void OnHiddenChanged(bool hidden)
        {
            base.OnHiddenChanged(hidden);

            if (!hidden)
            {
                PlayAnimation();
            }
        }

        /// <summary>
        /// Back to the start: the text is hidden and the next show plays the animation again.
        /// </summary>
        public override void ResetFragment()
        {
            _animation = null;
            _isPlayed = false;

            FindViews();
            if (_welcomeText != null)
            {
                _welcomeText.Visibility = ViewStates.Invisible;
            }
        }

        private void FindViews()
        {
            if (_welcomeText == null && RootView != null)
            {
                _welcomeText = RootView.FindViewById<TextView>(Resource.Id.welcome);
            }
        }

        private void PlayAnimation()
        {
            FindViews();
            if (_isPlayed || _welcomeText == null)
            {
                return;
            }

            _isPlayed = true;
            _welcomeText.Visibility = ViewStates.Visible;

            var animation = AnimationUtils.LoadAnimation(Activity, Resource.Animation.appear);
            _animation = animation;
            animation.AnimationEnd += (o, e) =>
            {
                if (_animation != animation)
                {
                    return;
                }

                _animation = null;
                OnAnimationFinished.SafeInvoke();
            };
            _welcomeText.StartAnimation(animation);
        }
    }
}
