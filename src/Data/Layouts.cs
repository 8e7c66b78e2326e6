using System;
using System.Collections.Generic;
using LorraTec.Fragments.Bar;
using LorraTec.Fragments.Intro;
using LorraTec.Fragments.Menu;
using LorraTec.Fragments.Menu.UserMenu;
using LorraTec.Fragments.Menu.UserMenu.Subscription;

namespace LorraTec.Data
{
    /// <summary>
    /// Layout resource of each fragment type that inflates through SetLayout.
    /// </summary>
    public static class Layouts
    {
        /// <summary>
        /// Layouts of the menu.
        /// </summary>
        public static class Menu
        {
            /// <summary> Main layout of the menu. </summary>
            public const int Main = Resource.Layout.MenuMain;
        }

        /// <summary>
        /// Each fragment that inflates through SetLayout needs an entry here, or GetLayout throws
        /// for it. Several types may share one layout, as both pagers share ViewPager. Keys must be
        /// unique: a duplicate makes the initializer throw, and Layouts then fails on its first
        /// use.
        /// </summary>
        private static readonly Dictionary<Type, int> _layouts = new Dictionary<Type, int>
        {
            // Intro
            { typeof(EmptyFragment), Resource.Layout.Empty },
            { typeof(LoginFragment), Resource.Layout.IntroLogin },
            { typeof(RegisterFragment), Resource.Layout.IntroRegister },
            { typeof(GetPassFragment), Resource.Layout.IntroRememberPass },
            { typeof(WelcomeFragment), Resource.Layout.IntroWelcome },
            { typeof(IntroInfoViewPagerFragment), Resource.Layout.ViewPager },
            { typeof(IntroFragmentEmpty), Resource.Layout.IntroInfoText },
            { typeof(IntroFreeVersion), Resource.Layout.IntroInfoText },
            { typeof(IntroButtonFragment), Resource.Layout.IntroInfoButton },

            // Menu
            { typeof(MenuMainFragment), Resource.Layout.MenuMain },
            { typeof(BarListFragment), Resource.Layout.Menu_List },
            { typeof(MapFragment), Resource.Layout.Map },
            { typeof(PlaceFragmet), Resource.Layout.Menu_PlaceMain },

            // Bar
            { typeof(BarMainFragment), Resource.Layout.Menu_BarInt },
            { typeof(BarActivityViewPagerFragment), Resource.Layout.Menu_BarActivity },
            { typeof(BarWaitFragment), Resource.Layout.Menu_BarInt_GetDrinkTimer },
            { typeof(BarGetDrinkFragment), Resource.Layout.Menu_BarInt_GetDrink },
            { typeof(BarRateFragment), Resource.Layout.Menu_BarInt_RateBar },

            // Side menu
            { typeof(UserMenuFragment), Resource.Layout.SideMenu },
            { typeof(EulaFragment), Resource.Layout.SideMenu_EULA },
            { typeof(HelpFragment), Resource.Layout.SideMenu_Help },
            { typeof(InviteFriendFragment), Resource.Layout.SideMenu_InviteFriend },
            { typeof(SettingsFragment), Resource.Layout.SideMenu_Settings },
            { typeof(ProfileMainFragment), Resource.Layout.SideMenu_Profile },
            { typeof(VisitedListFragment), Resource.Layout.SideMenu_Profile_Bars },
            { typeof(SubscriptionViewPagerFragment), Resource.Layout.ViewPager },
            { typeof(SubscriptionBuyFragment), Resource.Layout.SideMenu_Subscription },
            { typeof(SubscriptionLeftFragment), Resource.Layout.SideMenu_SubPaid },
            { typeof(SubscriptionDisabledFragment), Resource.Layout.SideMenu_SubNotPaid }
        };

        /// <summary>
        /// The layout of the given fragment type; an unknown type throws ArgumentException.
        /// </summary>
        public static int GetLayout(Type type)
        {
            int layout;
            // The match is on the exact type, so a subclass of a registered fragment is not found
            // and needs its own entry.
            if (type == null || !_layouts.TryGetValue(type, out layout))
            {
                throw new ArgumentException("No layout is registered for fragment type " + (type == null ? "null" : type.FullName), nameof(type));
            }

            return layout;
        }
    }
}
