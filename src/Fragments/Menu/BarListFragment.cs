/*
 * Shows the bar items in a list and raises OnMenuItemClick with the tapped item. SetItems may come
 * before the list exists; then it only stores the items, and OnStart builds a fresh adapter over
 * them. Once the list exists, SetItems pushes the new items into the current adapter.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using LorraTec.Adapters;
using LorraTec.Adapters.Data;
using LorraTec.Extensions;

namespace LorraTec.Fragments.Menu
{
    public class BarListFragment : ExtendedFragment
    {
        public event Action<MenuBarItem> OnMenuItemClick;

        private ListView _barList;
        private List<MenuBarItem> _listItems;
        private BarMenuAdapter _adapter;

        public override void OnStart()
        {
            // The click handler is attached at the first start only, so a tap reports its item
            // once.
            if (_barList == null)
            {
                _barList = RootView.FindViewById<ListView>(Resource.Id.list);
                // The tapped position indexes _listItems, so the adapter has to be built over that
                // same list for the item to match the row.
                _barList.ItemClick += (o, e) => OnMenuItemClick.SafeInvoke(_listItems[e.Position]);
            }
            _adapter = new BarMenuAdapter(Activity, _listItems);
            _barList.Adapter = _adapter;
            ResetFragment();
            base.OnStart();
        }

        public void SetItems(List<MenuBarItem> items)
        {
            _listItems = items;
            if (_barList == null)
            {
                return;
            }
            _adapter.UpdateItems(items);
            _adapter.NotifyDataSetChanged();
        }

        public override void ResetFragment()
        {
            base.ResetFragment();
        }
    }
}
