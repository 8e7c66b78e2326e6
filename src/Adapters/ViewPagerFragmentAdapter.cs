/*
 * Pager adapter that serves a caller-built list of fragments by position; the list is kept by
 * reference, so its count and order define the pages.
 */
using System.Collections.Generic;
using Android.Support.V4.App;
using LorraTec.Fragments;

namespace LorraTec.Adapters
{
    public class ViewPagerFragmentAdapter : FragmentPagerAdapter
    {
        private readonly List<ExtendedViewPagerFragment> _fragments;

        public ViewPagerFragmentAdapter(FragmentManager fm, List<ExtendedViewPagerFragment> activityFragments) : base(fm)
        {
            _fragments = activityFragments;
        }

        public override int Count => _fragments.Count;

        public override Fragment GetItem(int position)
        {
            return _fragments[position];
        }
    }
}
