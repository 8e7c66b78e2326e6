/*
 * Hosts the main menu screen as one container in which every page is added once, kept hidden and
 * switched by show/hide transactions rather than replaced. OnCreate wires each page's events to
 * handlers that choose a target page and call ShowFragment. ShowFragment pushes the page being
 * left onto a stack, so OnBackPressed can pop the fragment back stack and make that page current
 * again. At start it checks connectivity and shows a retry dialog while offline; otherwise it
 * starts in-app billing and requests subscription info, and the products it receives fill the
 * subscription pages.
 */
using Android.App;
using Android.OS;
using LorraTec.Adapters;
using LorraTec.Adapters.Data;
using LorraTec.Data.Animation;
using LorraTec.Fragments.Menu;
using LorraTec.Fragments.Menu.UserMenu;
using LorraTec.Fragments.Menu.UserMenu.Subscription;
using LorraTec.Modules;
using System.Collections.Generic;
using Android.Content.PM;
using Android.Preferences;
using Android.Runtime;
using Android.Widget;
using Connectivity.Plugin;
using Android.Views;
using LorraTec.Data.Components;
using System;
using LorraTec.Modules.WebService.Data;
using Android.Content;
using LorraTec.Fragments;
using LorraTec.Fragments.Dialog;
using LorraTec.Managers;
using Xamarin.InAppBilling;

namespace LorraTec.Activities
{
	[Activity(Label = "MenuActivity", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation)]
	public class MenuActivity : ExtendedActivity
	{
		//-----------------
		// Fragments
		private Stack<ExtendedFragment> _backstackedFragments = new Stack<ExtendedFragment>();

		/// <summary>
		/// The menu from OnCreate on; ShowFragment hides this one.
		/// </summary>
		private ExtendedFragment _currentFragment;

		/// <summary>
		/// Each page is created once with the activity and reused on every visit, so handlers reset
		/// or refill it rather than making a new one.
		/// </summary>
		private PlaceFragmet _placeFragment = new PlaceFragmet();
		private MenuMainFragment _menuMainFragment = new MenuMainFragment();
		private UserMenuFragment _userMenuFragment = new UserMenuFragment();
		private HelpFragment _helpFragment = new HelpFragment();
		private EulaFragment _eulaFragment = new EulaFragment();
		private SettingsFragment _settingsFragment = new SettingsFragment();
		private InviteFriendFragment _inviteFriendFragment = new InviteFriendFragment();
		private SubscriptionBuyFragment _subBuyFragment = new SubscriptionBuyFragment();
		private SubscriptionLeftFragment _subLeftFragment = new SubscriptionLeftFragment();
		private SubscriptionDisabledFragment _subDisabledFragment = new SubscriptionDisabledFragment();

		/// <summary>
		/// Maps side menu types to pages and is filled in OnCreate. Subscription has no entry and
		/// is resolved in ShowSubscription, so indexing it directly would throw
		/// KeyNotFoundException.
		/// </summary>
		private Dictionary<SideMenuItem, ExtendedFragment> _sideMenuItems = new Dictionary<SideMenuItem, ExtendedFragment>();
		/// <summary>
		/// Passed to SetCustomAnimations as enter, exit, pop-enter and pop-exit, in that order.
		/// </summary>
		private FragmentTransitionParams _menuTransitionParams = new FragmentTransitionParams()
		{
			NewInAnimId = Resource.Animation.left_menu_in,
			CurrentOutAnimId = Resource.Animation.left_menu_out,
			PopInAnimId = Resource.Animation.left_menu_out,
			PopOutAnimId = Resource.Animation.left_menu_back_out
		};

		/// <summary>
		/// Same order as above, used when a place page opens from a menu bar item.
		/// </summary>
		private FragmentTransitionParams _barTransitionParams = new FragmentTransitionParams()
		{
			NewInAnimId = Resource.Animation.show_item,
			CurrentOutAnimId = Resource.Animation.left_menu_out,
			PopInAnimId = Resource.Animation.left_menu_out,
			PopOutAnimId = Resource.Animation.hide_item
		};

		private FragmentTransitionParams _backToMenuParams = new FragmentTransitionParams()
		{
			NewInAnimId = Resource.Animation.left_menu_back_in,
			CurrentOutAnimId = Resource.Animation.left_menu_back_in,
			PopInAnimId = 2130968585,
			PopOutAnimId = Resource.Animation.hide_item
		};

		/// <summary>
		/// Adds every fragment hidden, with the menu current and its bars set, joins the fragments'
		/// events, then starts the web services.
		/// </summary>
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.Menu);

			_sideMenuItems.Add(SideMenuItem.Eula, _eulaFragment);
			_sideMenuItems.Add(SideMenuItem.Help, _helpFragment);
			_sideMenuItems.Add(SideMenuItem.Invite, _inviteFriendFragment);
			_sideMenuItems.Add(SideMenuItem.Settings, _settingsFragment);
			_sideMenuItems.Add(SideMenuItem.SubBuy, _subBuyFragment);
			_sideMenuItems.Add(SideMenuItem.SubLeft, _subLeftFragment);
			_sideMenuItems.Add(SideMenuItem.SubDisabled, _subDisabledFragment);

			// Added in drawing order: a page shown over another is added after it.
			var transaction = FragmentManager.BeginTransaction();
			foreach (var fragment in new ExtendedFragment[] { _menuMainFragment, _placeFragment, _userMenuFragment, _helpFragment, _eulaFragment, _settingsFragment, _inviteFriendFragment, _subBuyFragment, _subLeftFragment, _subDisabledFragment })
			{
				transaction.Add(Resource.Id.fragmentContainer, fragment);
				// Only the menu stays visible; every other page starts hidden until ShowFragment
				// calls Show on it.
				if (fragment != _menuMainFragment)
				{
					transaction.Hide(fragment);
				}
			}
			transaction.Commit();
			// Matches the one visible page, so the first ShowFragment hides or pushes the menu.
			_currentFragment = _menuMainFragment;
			_menuMainFragment.SetItems();

			_menuMainFragment.OnUserMenu += ShowUserMenu;
			_menuMainFragment.OnInviteFriend += ShowInviteOverMenu;
			_menuMainFragment.OnItemSelected += ShowPlace;
			_userMenuFragment.OnButtonClick += ShowSideMenuItem;
			// Exit goes through OnBackPressed, so it pops a stacked user menu if there is one, and
			// otherwise closes the activity.
			_userMenuFragment.OnExit += OnBackPressed;
			_settingsFragment.OnLogout += Logout;
			_subDisabledFragment.OnBuy += ShowSubscriptionBuy;
			_subDisabledFragment.OnInvite += ShowInviteFromSubscription;
			_subLeftFragment.OnInvite += ShowInvite;
			_placeFragment.RequestSubscription += ShowSubscription;
			// The place page pushes onto _backstackedFragments with no transaction here;
			// OnBackPressed later pops it together with one fragment back-stack entry.
			_placeFragment.OnBackstackedFragment += PushBackstackedFragment;
			_placeFragment.OnClose += ReloadActivity;
			_subBuyFragment.SubscriptionPaid += RestartActivity;

			WebServices();
		}

		//-----------------
		#region Events
		private void Reconnect(object sender, System.EventArgs e)
		{
			WebServices();
		}

		/// <summary>
		/// While offline, shows a connect dialog whose close calls Reconnect, which runs this check
		/// again. Once online, subscribes to product results, initialises billing with this
		/// activity and asks the server for subscription info.
		/// </summary>
		private void WebServices()
		{
			if (!CrossConnectivity.Current.IsConnected)
			{
				var transaction = FragmentManager.BeginTransaction();
				// A dialog still open from an earlier attempt is removed in the same transaction,
				// so only one dialog is shown.
				var prevDialog = FragmentManager.FindFragmentByTag("dialogConnectMenu");

				if (prevDialog != null)
				{
					transaction.Remove(prevDialog);
				}

				transaction.AddToBackStack(null);

				DialogConnectFragment dialog = DialogConnectFragment.NewInstance(null);
				dialog.DialogClosed += Reconnect;
				dialog.Show(transaction, "dialogConnectMenu");
				return;
			}
			else
			{
				// The handler is removed in OnDestroy, so a finished menu keeps no hold on the
				// shared service.
				AppController.Instance.InAppBilling.ProductsReceived += OnProductsReceived;

				AppController.Instance.InAppBilling.Init(this);

				AppController.Instance.WebServiceController.SendSubscriptionInfoRequest();
			}
		}

		/// <summary>
		/// Products from billing fill the purchase page, and the remaining-time page starts its
		/// timer at the same point.
		/// </summary>
		private void OnProductsReceived(List<Product> items)
		{
			_subBuyFragment.SetData(items);
			_subLeftFragment.SetTimer();
		}

		protected override void OnDestroy()
		{
			AppController.Instance.InAppBilling.ProductsReceived -= OnProductsReceived;
			base.OnDestroy();
		}

		public override void OnBackPressed()
		{
			// Предотвращаем выход из приложения
			if (FragmentManager.BackStackEntryCount > 0 && _backstackedFragments.Count > 0)
			{
				// The pop reverses the last stacked show/hide, and the popped page becomes current
				// again.
				FragmentManager.PopBackStack();
				_currentFragment = _backstackedFragments.Pop();
				return;
			}
			base.OnBackPressed();
		}

		/// <summary>
		/// Calling this with the current page does nothing. With isBackstacked, the transaction is
		/// recorded and the page being left is pushed, so Back restores it. With hidePrevious
		/// false, the old page stays visible beneath the new one, as an overlay.
		/// </summary>
		private void ShowFragment(ExtendedFragment fragment, bool isBackstacked, FragmentTransitionParams animParams, bool hidePrevious = true)
		{
			if (fragment == _currentFragment)
			{
				return;
			}
			var transaction = FragmentManager.BeginTransaction();

			transaction.SetCustomAnimations(animParams.NewInAnimId, animParams.CurrentOutAnimId, animParams.PopInAnimId, animParams.PopOutAnimId);

			if (isBackstacked)
			{
				transaction.AddToBackStack(null);
				_backstackedFragments.Push(_currentFragment);
			}

			if (hidePrevious)
			{
				transaction.Hide(_currentFragment);
			}

			transaction.Show(fragment);
			transaction.Commit();
			_currentFragment = fragment;
		}

		private void Logout()
		{
			AppController.Instance.Logout();
			AppController.Instance.ChangeActivity(this, typeof(MainActivity));
		}

		protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
			AppController.Instance.InAppBilling.ActivityResult(requestCode, resultCode, data);
			base.OnActivityResult(requestCode, resultCode, data);
		}

		private void ShowSubscription()
		{
			var sub = AppController.Instance.DataManager.CurrentUser.Subscription;
			// A subscription with 30 minutes left shows SubLeft. A null subscription or 0 minutes
			// shows SubDisabled.
			var fragment = sub != null && sub.TimeLeftMinutes > 0 ? _sideMenuItems[SideMenuItem.SubLeft] : _sideMenuItems[SideMenuItem.SubDisabled];

			fragment.ResetFragment();
			ShowFragment(fragment, true, _menuTransitionParams);
		}

		private void BillingConnectionFailed(object sender, System.EventArgs e)
		{
			Toast.MakeText(this, "Не могу подключиться к Google Play :-(", ToastLength.Long).Show();
		}

		private void ShowUserMenu()
		{
			_userMenuFragment.ResetFragment();
			// hidePrevious is false, so the user menu lies over the page below it.
			ShowFragment(_userMenuFragment, true, _menuTransitionParams, false);
		}

		private void ShowPlace(MenuBarItem item)
		{
			// The data is set before the page is shown, and the page is reset afterwards.
			_placeFragment.SetData(item);
			ShowFragment(_placeFragment, true, _barTransitionParams, false);
			_placeFragment.ResetFragment();
		}

		private void ShowInviteOverMenu()
		{
			ShowFragment(_sideMenuItems[SideMenuItem.Invite], true, _menuTransitionParams, false);
		}

		/// <summary>
		/// Restart and reload both open a fresh MenuActivity through ChangeActivity, so pages,
		/// stacks and the subscription request all start over.
		/// </summary>
		private void RestartActivity()
		{
			AppController.Instance.ChangeActivity(this, typeof(MenuActivity));
		}

		private void ReloadActivity()
		{
			AppController.Instance.ChangeActivity(this, typeof(MenuActivity));
		}

		private void ShowSideMenuItem(SideMenuItem type)
		{
			// Subscription has no entry in _sideMenuItems, so the time left decides which page is
			// shown.
			if (type == SideMenuItem.Subscription)
			{
				ShowSubscription();
				return;
			}

			var fragment = _sideMenuItems[type];
			fragment.ResetFragment();
			ShowFragment(fragment, true, _menuTransitionParams, false);
		}

		private void ShowInvite()
		{
			// Unlike ShowInviteOverMenu, this call and the two below hide the page they leave.
			ShowFragment(_sideMenuItems[SideMenuItem.Invite], true, _menuTransitionParams, true);
		}

		private void ShowSubscriptionBuy()
		{
			ShowFragment(_sideMenuItems[SideMenuItem.SubBuy], true, _menuTransitionParams, true);
		}

		private void ShowInviteFromSubscription()
		{
			ShowFragment(_sideMenuItems[SideMenuItem.Invite], true, _menuTransitionParams, true);
		}

		private void PushBackstackedFragment(ExtendedFragment fragment)
		{
			_backstackedFragments.Push(fragment);
		}


		#region Потенциально ненужные методы для освобождения памяти
		protected override void Dispose(bool disposing)
		{
			_currentFragment = null;

			_placeFragment.Dispose();
			_menuMainFragment.Dispose();
			_userMenuFragment.Dispose();

			_placeFragment = null;
			_menuMainFragment = null;
			_userMenuFragment = null;

			_barTransitionParams = null;
			_backstackedFragments = null;
			_menuTransitionParams = null;

			base.Dispose(disposing);
		}
		#endregion
		#endregion
	}
}
