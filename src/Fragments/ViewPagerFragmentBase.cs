/*
 * Base for screens built around a CustomViewPager whose pages are the ViewPagerFragments list,
 * which subclasses fill through BuildViewPagerContent. Each start gives the pager a new adapter
 * over that list, using the host's support fragment manager, and rewires the page listeners. When
 * Settings has dots, one indicator image per page is built at the first start and kept, and page
 * events light the dot for the current position.
 */
using System;
using System.Collections.Generic;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using LorraTec.Activities;
using LorraTec.Adapters;
using LorraTec.Data.Components;
using LorraTec.Extensions;
using LorraTec.Fragments.Menu.UserMenu;

namespace LorraTec.Fragments
{
    public class ViewPagerParams
    {
        /// <summary>
        /// Both default to true, so a plain new ViewPagerParams gives dots and an interactive
        /// pager.
        /// </summary>
        public bool HasDots = true;
        public bool IsInteractable = true;
    }

    public abstract class ViewPagerFragmentBase : 
        TouchProofFragment<CustomLinearLayout>, 
        ViewPager.IOnPageChangeListener
    {
        public Action OnFinish;
        public Action<int> ItemChanged;
        protected List<ImageView> Dots;
        protected readonly List<ExtendedViewPagerFragment> ViewPagerFragments = new List<ExtendedViewPagerFragment>();
        protected CustomViewPager ViewPager = null;
        protected readonly ViewPagerParams Settings;

        protected ViewPagerFragmentBase(ViewPagerParams settings)
        {
            Settings = settings;
        }

        public override void OnStart()
        {
            ViewPager = RootView.FindViewById<CustomViewPager>(Resource.Id.viewpager);
            ViewPager.Adapter = new ViewPagerFragmentAdapter((Root as ExtendedActivity).SupportFragmentManager, ViewPagerFragments);
            // Removed first, so a later start does not add the listeners again.
            ViewPager.PageSelected -= ViewPagerPageSelected;
            ViewPager.PageSelected += ViewPagerPageSelected;
            ViewPager.RemoveOnPageChangeListener(this);
            ViewPager.AddOnPageChangeListener (this);
            ViewPager.Activated = false;

            if (Settings.HasDots)
            {
                // Built once, one dot per page counted at that start, and reused afterward.
                if (Dots == null)
                {
                    Dots = new List<ImageView>();
                    var dotLayout = (LinearLayout) RootView.FindViewById(Resource.Id.dotwrapper);
                    for (int i = 0; i < ViewPagerFragments.Count; i++)
                    {
                        var dot = new ImageView(Activity);
                        dot.SetImageResource(Resource.Drawable.dot_inactive);
                        var pars = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
                        dotLayout.AddView(dot, pars);
                        Dots.Add(dot);
                    }
                    // The first page starts lit.
                    SelectDot(0);
                }
            }

            ViewPager.IsInteractable = Settings.IsInteractable;
            base.OnStart();
        }

        /// <summary>
        /// Lights the dot at index and dims all others; an index outside the range leaves every dot
        /// dim. Example: with 3 pages and index 1, dots 0 and 2 get dot_inactive and dot 1 gets
        /// dot_active.
        /// </summary>
        public void SelectDot(int index)
        {
            if (!Settings.HasDots)
            {
                Console.WriteLine("[ViewPagerFragmentBase::SelectDot] Dots are disabled for " + GetType());
                return;
            }

            for (var i = 0; i < ViewPagerFragments.Count; i++)
            {
                int drawableId = (i == index) ? Resource.Drawable.dot_active : Resource.Drawable.dot_inactive;
                Dots[i].SetImageResource(drawableId);
            }
        }

        protected virtual void ViewPagerPageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            SelectDot(e.Position);
        }
        
        public void OnPageScrollStateChanged(int state)
        {
        }

        /// <summary>
        /// During a drag the position is the left page of the visible pair, so the dot follows that
        /// page until the scroll settles.
        /// </summary>
        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            SelectDot(position);
        }

        public void OnPageSelected(int position)
        {
            SelectDot(position);
        }

        /// <summary>
        /// Fills ViewPagerFragments; the dot count comes from that list at the first start.
        /// </summary>
        protected abstract void BuildViewPagerContent();
    }
}
