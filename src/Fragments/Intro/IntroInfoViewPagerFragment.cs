/*
 * Intro pager that builds its pages on each start. When a page is selected, it raises ItemChanged
 * with a background drawable for that position before handing on to the base handler.
 */
using System.Collections.Generic;
using Android.Support.V4.App;
using Android.Support.V4.View;
using LorraTec.Data.Components;
using LorraTec.Extensions;

namespace LorraTec.Fragments.Intro
{
    public partial class IntroInfoViewPagerFragment : ViewPagerFragmentBase
    {
        private IntroButtonFragment _introButtonFragment;

        private readonly Dictionary<int, int> _frameBg;

        public IntroInfoViewPagerFragment(ViewPagerParams settings) : base(settings)
        {
            // Positions 0 to 2 map to the three clip images, and any other position has no entry.
            _frameBg = new Dictionary<int, int>
            {
                { 0, Resource.Drawable.img_clip_1 },
                { 1, Resource.Drawable.img_clip_2 },
                { 2, Resource.Drawable.img_clip_3 }
            };
        }

        public override void OnStart()
        {
            BuildViewPagerContent();

            base.OnStart();
        }

        protected override void ViewPagerPageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            // For example, position 1 sends img_clip_2, while position 3 sends the raw number 3
            // and logs a message.
            if (_frameBg.ContainsKey(e.Position))
                ItemChanged.SafeInvoke(_frameBg[e.Position]);
            else
            {
                ItemChanged.SafeInvoke(e.Position);
                System.Console.WriteLine(
                    "[IntroInfoViewPagerFragment::ViewPagerSelected] No resource id for this state exists.");
            }
            base.ViewPagerPageSelected(sender, e);
        }

        public override void ResetFragment()
        {
        }
    }
}
