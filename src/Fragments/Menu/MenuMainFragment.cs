/*
 * Main menu screen that holds a bar list and a map in one container and switches between them with
 * the map button. Both children are added once, with the map hidden. ShowFragment then hides the
 * current child, shows the other and records it in _currentFragment. A tap in either child becomes
 * OnItemSelected with a bar item; the map reports only a title, which is looked up in the data
 * manager's bar items. SetItems pushes those items into the list.
 */
using System;
using Android.App;
using Android.Widget;
using LorraTec.Adapters.Data;
using LorraTec.Data.Animation;
using LorraTec.Extensions;
using LorraTec.Modules;

namespace LorraTec.Fragments.Menu
{
    public class MenuMainFragment : ExtendedFragment
    {
        public event Action OnUserMenu;
        public event Action OnInviteFriend;
        public event Action<MenuBarItem> OnItemSelected;

        /// <summary>
        /// Created with this fragment and reused across starts, so the children keep their state
        /// while hidden.
        /// </summary>
        private BarListFragment _barListFragment = new BarListFragment();
        private MapFragment _mapFragment = new MapFragment();
        /// <summary>
        /// Both the forward pair and the pop pair slide in from the right and out to the right.
        /// </summary>
        private FragmentTransitionParams _transitionParams = new FragmentTransitionParams() {NewInAnimId = Resource.Animation.slide_in_right, CurrentOutAnimId = Resource.Animation.slide_out_right, PopInAnimId = Resource.Animation.slide_in_right, PopOutAnimId = Resource.Animation.slide_out_right};

        private ExtendedFragment _currentFragment;

        private const string BAR_LIST_TAG = "barList";
        private const string MAP_TAG = "map";

        private ImageButton _mapButton;
        private ImageButton _userMenuBtn;
        private ImageButton _inviteButton;

        /// <summary>
        /// False while the list shows; the map button flips it after each switch and picks its icon
        /// from it.
        /// </summary>
        private bool _isMapActive = false;

        /// <summary>
        /// Counts starts, so the handlers of the children and of the other two buttons are attached
        /// only on the first start.
        /// </summary>
        private int _countStarted = 0;


        /// <summary>
        /// The map-button handler is attached only once, guarded by _mapButton being null, and the
        /// other handlers only at the first start, so one tap fires its action once.
        /// </summary>
        public override void OnStart()
        {
            _userMenuBtn = RootView.FindViewById<ImageButton>(Resource.Id.userMenu);
            _inviteButton = RootView.FindViewById<ImageButton> (Resource.Id.inviteButton);
            if (_mapButton == null)
            {
                _mapButton = RootView.FindViewById<ImageButton>(Resource.Id.mapbutton);
                _mapButton.Click += (o, e) =>
                {
                    // Example: the first tap finds the flag false, so it sets the list icon, shows
                    // the map and runs the map setup; the flag then becomes true, and the next tap
                    // goes back to the list.
                    if (_isMapActive)
                    {
                        _mapButton.SetImageResource(Resource.Drawable.map2);
                        ShowFragment(_barListFragment, false, _transitionParams);
                    }
                    else
                    {
                        _mapButton.SetImageResource(Resource.Drawable.list3);
                        ShowFragment(_mapFragment, false, _transitionParams);
                        // Called after the map is shown; if the map has not arrived yet, Setup
                        // only marks itself pending.
                        _mapFragment.Setup();
                    }
                    _isMapActive = !_isMapActive;
                };
            }

            if (_countStarted == 0)
            {
                _mapFragment.OnPlaceClicked += (name) =>
                {
                    // The first bar with a matching title wins; with no match the tap is ignored.
                    var item = Modules.AppController.Instance.DataManager.BarItems.Find(x => x.Title == name);
                    if (item == null)
                    {
                        return;
                    }

                    OnItemSelected.SafeInvoke(item);
                };

                _barListFragment.OnMenuItemClick += (item) => OnItemSelected.SafeInvoke(item);
                _userMenuBtn.Click += (o,e) => OnUserMenu.SafeInvoke();
                _inviteButton.Click += (o, e) => OnInviteFriend.SafeInvoke();
            }
            // Both children go into the same container at the first start, with the map hidden,
            // so switching is a hide/show and not a replace. AddFragmentTransaction skips tags
            // that are already present.
            if (RootBundle == null && _currentFragment == null)
            {
                FragmentTransaction trans = FragmentManager.BeginTransaction();
                AddFragmentTransaction(trans, _barListFragment, Resource.Id.floor_list_container, BAR_LIST_TAG);
                AddFragmentTransaction(trans, _mapFragment, Resource.Id.floor_list_container, MAP_TAG);
                trans.Hide(_mapFragment);
                trans.Commit();
            }

            // The list is visible after the first start; a later start keeps the child that was
            // showing.
            _currentFragment = _currentFragment ?? _barListFragment;
         
  
            
            ResetFragment();
            _countStarted++;
            base.OnStart();
        }

        public override void ResetFragment()
        {
            
            base.ResetFragment();
        }

        public void SetItems()
        {
            // Reads the current bar items from the data manager on each call; before the list has
            // started they are only stored.
            _barListFragment.SetItems(AppController.Instance.DataManager.BarItems);
        }

        /// <summary>
        /// Hides the current child and shows the given one in a single transaction; it adds a
        /// back-stack entry only when asked to.
        /// </summary>
        private void ShowFragment(ExtendedFragment fragment, bool isBackstacked, FragmentTransitionParams animParams)
        {
            FragmentTransaction trans = FragmentManager.BeginTransaction();
            trans.SetCustomAnimations(animParams.NewInAnimId, animParams.CurrentOutAnimId, animParams.PopInAnimId, animParams.PopOutAnimId);
            trans.Hide(_currentFragment);
            if (isBackstacked)
            {
                trans.AddToBackStack(null);
            }

            trans.Show(fragment);
            trans.Commit();
            _currentFragment = fragment;
        }

        private void AddFragment(ExtendedFragment fragment, bool isBackstacked, FragmentTransitionParams animParams)
        {
            FragmentTransaction trans = FragmentManager.BeginTransaction();
            trans.SetCustomAnimations(animParams.NewInAnimId, animParams.CurrentOutAnimId, animParams.PopInAnimId, animParams.PopOutAnimId);
            if (isBackstacked)
            {
                trans.AddToBackStack(null);
            }

            trans.Show(fragment);
            trans.Commit();
            _currentFragment = fragment;
        }
    }
}
