/*
 * Runs the sign-in flow on one screen. Every intro fragment sits in one container, and only the
 * one in _currentFragment is shown. When the logo animation ends, the layout background fades to
 * the intro image, and the first completed fade reveals the view pager. The pager's pages swap the
 * background, and its finish leads to login. Fragment events move between login, register,
 * password recovery, EULA and welcome through ShowFragment. A login shows the welcome fragment,
 * then builds app data through AppController and switches to MenuActivity once it is ready.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.OS;
using Android.Content.PM;
using Android.Widget;
using Android.Animation;
using Android.Views.Animations;

using LorraTec.Activities;
using LorraTec.Modules;
using LorraTec.Data.Animation;
using LorraTec.Fragments.Intro;
using LorraTec.Fragments.Menu.UserMenu;
using LorraTec.Fragments;
using LorraTec.Extensions;

namespace LorraTec
{
    /// <summary>
    /// Declaring Orientation in ConfigurationChanges keeps the activity from being recreated on
    /// rotation, so the fragment fields and subscriptions survive.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait, Label = "MainActivity")]
    public class MainActivity : ExtendedActivity
    {
        private readonly EulaFragment _eulaFragment = new EulaFragment();
        private readonly LoginFragment _loginFragment = new LoginFragment();
        /// <summary>
        /// Shown first so ShowFragment always has a current fragment to hide; it is the only
        /// fragment left visible in OnCreate.
        /// </summary>
        private readonly EmptyFragment _launcherFragment = new EmptyFragment();
        private readonly GetPassFragment _getPassFragment = new GetPassFragment();
        private readonly WelcomeFragment _welcomeFragment = new WelcomeFragment();
        private readonly RegisterFragment _registerFragment = new RegisterFragment();
        private readonly ViewPagerFragmentBase _viewPagerFragment = new IntroInfoViewPagerFragment(new ViewPagerParams() { HasDots = true });
        /// <summary>
        /// Mirrors the FragmentManager back stack: each AddToBackStack in ShowFragment pushes the
        /// fragment it hid, and OnBackPressed pops one entry from each, so the two must move
        /// together.
        /// </summary>
        private readonly Stack<ExtendedFragment> _backstackedFragments = new Stack<ExtendedFragment>();

        private RelativeLayout _layout;
        private ExtendedFragment _currentFragment;

        /// <summary>
        /// Raised each time a background fade-in reaches full alpha; the activity's own handler
        /// removes itself on the first raise.
        /// </summary>
        public event Action BackgroundChanged;

        /// <summary>
        /// Adds every intro fragment hidden, with the empty launcher fragment current, joins the
        /// fragments' events, and starts the logo animation whose end fades in the intro.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Main);
            _layout = FindViewById<RelativeLayout>(Resource.Id.mainLayout);

            var transaction = FragmentManager.BeginTransaction();
            // All fragments are added up front and later toggled with Hide/Show, so each keeps its
            // views instead of being recreated.
            foreach (var fragment in new ExtendedFragment[] { _launcherFragment, _viewPagerFragment, _loginFragment, _registerFragment, _getPassFragment, _eulaFragment, _welcomeFragment })
            {
                transaction.Add(Resource.Id.fragmentContainer, fragment);
                if (fragment != _launcherFragment)
                {
                    transaction.Hide(fragment);
                }
            }
            transaction.Commit();
            _currentFragment = _launcherFragment;

            _viewPagerFragment.ItemChanged += ChangeToIntroInfo;
            _viewPagerFragment.OnFinish += ShowLogin;
            _loginFragment.OnLoginSuccessfull += StartEnter;
            _loginFragment.OnRegisterButtonClicked += ShowRegister;
            _loginFragment.OnGetPassClicked += ShowGetPassword;
            _loginFragment.OnEulaRequest += ShowEulaFromLogin;
            _registerFragment.OnEulaRequest += ShowEulaFromRegister;
            _registerFragment.OnRegisterSuccessfull += ChangeToLogin;
            _getPassFragment.OnSendPassClicked += ChangeToLogin;
            // Subscribed before the logo animation starts, because the background change triggered
            // from its end is what reveals the view pager.
            BackgroundChanged += BackgroundChangedHandler;

            var logoAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.appear);
            logoAnimation.AnimationEnd += EventOnAnimationEnd;
            FindViewById<ImageView>(Resource.Id.Logo).StartAnimation(logoAnimation);
        }

        private void StartEnter(string login, string password, string token)
        {
            AppController.Instance.Login(login, password, token);

            DisableSpinner();

            _welcomeFragment.ResetFragment();

            // BuildData unsubscribes itself, so this handler runs once per subscription.
            _welcomeFragment.OnAnimationFinished += BuildData;

            ShowFragment(_welcomeFragment, false, new FragmentTransitionParams
            {
                NewInAnimId = Resource.Animation.alpha_show,
                CurrentOutAnimId = Resource.Animation.alpha_hide,
                PopInAnimId = Resource.Animation.alpha_show_after_backstack,
                PopOutAnimId = Resource.Animation.alpha_hide_after_backstack
            });
        }


        private void BuildData()
        {
            _welcomeFragment.OnAnimationFinished -= BuildData;

            // Subscribed before BuildData runs so a ready event raised during that call is not
            // missed; StartMenuActivity removes it again.
            AppController.Instance.AppDataReady += StartMenuActivity;

            AppController.Instance.BuildData(this);
        }

        private void StartMenuActivity()
        {
            AppController.Instance.AppDataReady -= StartMenuActivity;
            AppController.Instance.ChangeActivity(this, typeof(MenuActivity));
        }

        public override void OnBackPressed()
        {
            // Both counts are checked so nothing pops an empty stack. _currentFragment is set at
            // once although PopBackStack applies asynchronously.
            if (FragmentManager.BackStackEntryCount > 0 && _backstackedFragments.Count > 0)
            {
                FragmentManager.PopBackStack();

                _currentFragment = _backstackedFragments.Pop();
            }
            else
            {
                base.OnBackPressed();
            }
        }

        private void ShowFragment(ExtendedFragment fragment, bool isBackstacked, FragmentTransitionParams animParams)
        {
            // Showing the current fragment again would hide it and could push a duplicate
            // back-stack entry.
            if (fragment == _currentFragment)
            {
                return;
            }

            var transaction = FragmentManager.BeginTransaction();

            // Custom animations apply only to operations added after this call, so it must come
            // before Hide and Show; the pop ids play when back pops the entry.
            transaction.SetCustomAnimations(animParams.NewInAnimId, animParams.CurrentOutAnimId, animParams.PopInAnimId, animParams.PopOutAnimId);
            transaction.Hide(_currentFragment);

            // The hidden fragment is pushed, not the new one, so back makes it current again;
            // login to register pushes login.
            if (isBackstacked)
            {
                transaction.AddToBackStack(null);
                _backstackedFragments.Push(_currentFragment);
            }

            transaction.Show(fragment);
            transaction.Commit();

            _currentFragment = fragment;
        }

        /// <summary>
        /// Fades the background alpha from 255 toward offsetParam and swaps in resourceId once a
        /// frame is at 100 or less. It then fades back up from offsetParam; the defaults give 100
        /// ms out to 100 and 100 ms in.
        /// </summary>
        private void ChangeBackground(int resourceId, int offsetParam = 100, int durationOut = 100, int durationIn = 100)
        {
            ValueAnimator animHideOut = ValueAnimator.OfInt(255, offsetParam);
            animHideOut.SetDuration(durationOut);
            animHideOut.Update += (animSender, animParams) =>
            {
                int val = (int)animParams.Animation.AnimatedValue;
                _layout.Background.SetAlpha(val);

                // The threshold is a fixed 100, not offsetParam; with offsetParam 0 the swap
                // happens partway, on the first frame at or below 100.
                if (val <= 100)
                {
                    _layout.SetBackgroundResource(resourceId);
                    FadeInBackground(durationIn, offsetParam);
                }
            };
            animHideOut.Start();
        }


        private void FadeInBackground(int duration, int offsetParam)
        {
            ValueAnimator animShowIn = ValueAnimator.OfInt(offsetParam, 255);
            animShowIn.SetDuration(duration);
            animShowIn.Update += (animSender, animParams) =>
            {
                int val = (int)animParams.Animation.AnimatedValue;
                _layout.Background.SetAlpha(val);

                // The animator's last frame delivers the end value 255, so the event fires when
                // the fade-in completes.
                if (val >= 255)
                {
                    BackgroundChanged.SafeInvoke();
                }
            };
            animShowIn.Start();
        }


        /// <summary>
        /// Removes itself first so only the first completed fade-in, the intro background after the
        /// logo, leads to the view pager; page backgrounds don't re-trigger it.
        /// </summary>
        private void BackgroundChangedHandler()
        {
            BackgroundChanged -= BackgroundChangedHandler;

            ShowFragment(_viewPagerFragment, false, new FragmentTransitionParams
            {
                NewInAnimId = Resource.Animation.alpha_show,
                CurrentOutAnimId = Resource.Animation.alpha_hide,
                PopInAnimId = Resource.Animation.alpha_show,
                PopOutAnimId = Resource.Animation.alpha_hide
            });
        }

        private void ChangeToIntroInfo(int idx)
        {
            // The int raised by ItemChanged is passed straight through as the drawable resource
            // id, with the default fade timings.
            ChangeBackground(idx);
        }

        private void ShowLogin()
        {
            ShowFragment(_loginFragment, false, new FragmentTransitionParams
            {
                NewInAnimId = Resource.Animation.alpha_show,
                CurrentOutAnimId = Resource.Animation.alpha_hide,
                PopInAnimId = Resource.Animation.alpha_show,
                PopOutAnimId = Resource.Animation.alpha_hide
            });
        }

        private void ShowRegister()
        {
            ShowFragment(_registerFragment, true, new FragmentTransitionParams
            {
                NewInAnimId = Resource.Animation.alpha_show,
                CurrentOutAnimId = Resource.Animation.alpha_hide,
                PopInAnimId = Resource.Animation.alpha_show_after_backstack,
                PopOutAnimId = Resource.Animation.alpha_hide_after_backstack
            });
        }

        private void ShowGetPassword()
        {
            _getPassFragment.ResetFragment();

            ShowFragment(_getPassFragment, true, new FragmentTransitionParams
            {
                NewInAnimId = Resource.Animation.alpha_show_after_backstack,
                CurrentOutAnimId = Resource.Animation.alpha_hide_after_backstack,
                PopInAnimId = Resource.Animation.alpha_show,
                PopOutAnimId = Resource.Animation.alpha_hide
            });
        }

        private void ShowEulaFromRegister()
        {
            ShowFragment(_eulaFragment, true, new FragmentTransitionParams
            {
                NewInAnimId = Resource.Animation.alpha_show_after_backstack,
                CurrentOutAnimId = Resource.Animation.alpha_hide_after_backstack,
                PopInAnimId = Resource.Animation.alpha_show,
                PopOutAnimId = Resource.Animation.alpha_hide
            });
        }

        private void ShowEulaFromLogin()
        {
            ShowFragment(_eulaFragment, true, new FragmentTransitionParams
            {
                NewInAnimId = Resource.Animation.alpha_show_after_backstack,
                CurrentOutAnimId = Resource.Animation.alpha_hide_after_backstack,
                PopInAnimId = Resource.Animation.alpha_show,
                PopOutAnimId = Resource.Animation.alpha_hide
            });
        }

        private void ChangeToLogin()
        {
            // Reached after a register success or the send-password click; it switches to login
            // without adding a back-stack entry.
            ShowFragment(_loginFragment, false, new FragmentTransitionParams
            {
                NewInAnimId = Resource.Animation.alpha_show,
                CurrentOutAnimId = Resource.Animation.alpha_hide,
                PopInAnimId = Resource.Animation.alpha_show_after_backstack,
                PopOutAnimId = Resource.Animation.alpha_hide_after_backstack
            });
        }

        private void EventOnAnimationEnd(object o, Android.Views.Animations.Animation.AnimationEndEventArgs e)
        {
            // Offset 0 with 1 ms out and 750 ms in drops the old background almost at once. The
            // intro background is then set and fades in from alpha 0 to 255 over 750 ms.
            ChangeBackground(Resource.Drawable.activity_intro_background, 0, 1, 750);
        }
    }
}
