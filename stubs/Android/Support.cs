// Stand-in of the v4 support library (Android.Support.V4.App and Android.Support.V4.View):
// FragmentActivity with its support fragments, FragmentPagerAdapter and the ViewPager.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.App
{
    public class FragmentActivity : Android.App.Activity
    {
        private FragmentManager _supportFragmentManager;

        public FragmentManager SupportFragmentManager => _supportFragmentManager ?? (_supportFragmentManager = new FragmentManager(new StandIn.FragmentManagerCore(this)));

        internal override void DispatchStart()
        {
            base.DispatchStart();
            _supportFragmentManager?.Core.DispatchStart();
        }

        internal override void DispatchStop()
        {
            base.DispatchStop();
            _supportFragmentManager?.Core.DispatchStop();
        }
    }

    public class Fragment : StandIn.FragmentBase
    {
        public FragmentActivity Activity => Record.Activity as FragmentActivity;

        public FragmentManager FragmentManager => (FragmentManager)Record.Manager?.Wrapper;
    }

    public class FragmentManager : StandIn.ManagerBase<FragmentTransaction, Fragment>
    {
        internal FragmentManager(StandIn.FragmentManagerCore core) : base(core)
        {
        }

        internal override FragmentTransaction NewTransaction(StandIn.TransactionCore core)
        {
            return new FragmentTransaction(core);
        }
    }

    public class FragmentTransaction : StandIn.TransactionBase<FragmentTransaction, Fragment>
    {
        internal FragmentTransaction(StandIn.TransactionCore core)
        {
            Core = core;
        }

        internal FragmentTransaction Add(ViewGroup container, Fragment fragment, string tag)
        {
            Core.Add(StandIn.TransactionCore.Kind.Add, fragment, container.Id, tag, container);
            return this;
        }
    }

    /// <summary>
    /// Serves a ViewPager with fragments, added through the support FragmentManager.
    /// </summary>
    public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        private readonly FragmentManager _fragmentManager;

        protected FragmentPagerAdapter(FragmentManager fm)
        {
            _fragmentManager = fm;
        }

        public abstract Fragment GetItem(int position);

        /// <summary>
        /// Unlike the support library, this stub adds each new fragment in a transaction of its own
        /// that is committed at once. It keys the tag by position instead of GetItemId. It neither
        /// attaches a found fragment again nor hides the menus of pages that are not current.
        /// </summary>
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var name = "android:switcher:" + container.Id + ":" + position;
            var fragment = _fragmentManager.FindFragmentByTag(name);
            if (fragment == null)
            {
                fragment = GetItem(position);
                _fragmentManager.BeginTransaction().Add(container, fragment, name).Commit();
            }
            return fragment;
        }

        public override void FinishUpdate(ViewGroup container)
        {
            _fragmentManager.ExecutePendingTransactions();
        }

        public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object objectValue)
        {
            return ((Fragment)objectValue).View == view;
        }
    }
}

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object objectValue);

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            return InstantiateItem((Android.Views.View)container, position);
        }

        public virtual Java.Lang.Object InstantiateItem(Android.Views.View container, int position)
        {
            throw new NotSupportedException("Required method instantiateItem was not overridden");
        }

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object objectValue)
        {
            throw new NotSupportedException("Required method destroyItem was not overridden");
        }

        public virtual void FinishUpdate(ViewGroup container)
        {
        }
    }

    /// <summary>
    /// Shows one page of its adapter at a time; a swipe or SetCurrentItem changes the page.
    /// </summary>
    public class ViewPager : ViewGroup
    {
        public interface IOnPageChangeListener
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }

        private sealed class PageSelectedRaiser : Java.Lang.Object, IOnPageChangeListener
        {
            private readonly ViewPager _pager;

            public PageSelectedRaiser(ViewPager pager)
            {
                _pager = pager;
            }

            public void OnPageScrollStateChanged(int state)
            {
            }

            public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
            {
            }

            public void OnPageSelected(int position)
            {
                _pager._pageSelected?.Invoke(_pager, new PageSelectedEventArgs(position));
            }
        }

        private readonly List<IOnPageChangeListener> _listeners = new List<IOnPageChangeListener>();
        private readonly List<Java.Lang.Object> _pages = new List<Java.Lang.Object>();
        private EventHandler<PageSelectedEventArgs> _pageSelected;
        private PagerAdapter _adapter;
        private float _downX;

        public ViewPager(Context context) : base(context)
        {
        }

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public event EventHandler<PageSelectedEventArgs> PageSelected
        {
            add
            {
                if (_pageSelected == null)
                {
                    _listeners.Add(new PageSelectedRaiser(this));
                }
                _pageSelected += value;
            }
            remove
            {
                _pageSelected -= value;
                if (_pageSelected == null)
                {
                    _listeners.RemoveAll(l => l is PageSelectedRaiser);
                }
            }
        }

        public int CurrentItem { get; private set; }

        /// <summary>
        /// The pages are made on the next layout pass, as on a device.
        /// </summary>
        public PagerAdapter Adapter
        {
            get { return _adapter; }
            set
            {
                // FragmentPagerAdapter pages are not destroyed here, so their fragments stay in
                // the manager. Android's ViewPager calls DestroyItem for the old pages of any
                // adapter, and FragmentPagerAdapter detaches them.
                if (_adapter != null && !(_adapter is App.FragmentPagerAdapter))
                {
                    for (var i = 0; i < _pages.Count; i++)
                    {
                        _adapter.DestroyItem(this, i, _pages[i]);
                    }
                }
                _adapter = value;
                _pages.Clear();
                CurrentItem = 0;
                StandIn.Looper.Main.Post(Populate);
            }
        }

        private void Populate()
        {
            var adapter = _adapter;
            if (adapter == null || _pages.Count > 0)
            {
                return;
            }
            // Every page of the adapter is made at once. Android's ViewPager makes only the
            // current page and those within its offscreen limit, one on each side by default.
            for (var i = 0; i < adapter.Count; i++)
            {
                _pages.Add(adapter.InstantiateItem((ViewGroup)this, i));
            }
            adapter.FinishUpdate(this);
            UpdatePages();
        }

        private void UpdatePages()
        {
            foreach (var child in Children)
            {
                var position = _pages.FindIndex(page => _adapter.IsViewFromObject(child, page));
                child.OffPage = position >= 0 && position != CurrentItem;
                if (!child.OffPage)
                {
                    Window?.Invalidate(child, true);
                }
            }
        }

        public override void AddView(Android.Views.View child)
        {
            base.AddView(child);
            if (_adapter != null && _pages.Count > 0)
            {
                UpdatePages();
            }
        }

        public void AddOnPageChangeListener(IOnPageChangeListener listener)
        {
            _listeners.Add(listener);
        }

        public void RemoveOnPageChangeListener(IOnPageChangeListener listener)
        {
            _listeners.Remove(listener);
        }

        /// <summary>
        /// smoothScroll is ignored and the page changes at once. On a device a smooth scroll
        /// animates and reports scroll offsets and scroll states along the way.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (_adapter == null || _adapter.Count == 0)
            {
                return;
            }
            item = Math.Max(0, Math.Min(item, _adapter.Count - 1));
            if (item == CurrentItem && _pages.Count > 0)
            {
                return;
            }
            CurrentItem = item;
            Populate();
            UpdatePages();
            foreach (var listener in _listeners.ToList())
            {
                listener.OnPageSelected(item);
            }
            OnPageScrolled(item, 0, 0);
        }

        protected virtual void OnPageScrolled(int position, float offset, int offsetPixels)
        {
            foreach (var listener in _listeners.ToList())
            {
                listener.OnPageScrolled(position, offset, offsetPixels);
            }
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            // Any Move is taken, however small. Android's ViewPager intercepts only once a drag
            // passes the touch slop and is mostly horizontal.
            return ev.Action == MotionEventActions.Move;
        }

        /// <summary>
        /// A horizontal drag of more than a sixth of the width turns one page.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    _downX = e.GetX();
                    break;
                case MotionEventActions.Up:
                    var dx = e.GetX() - _downX;
                    if (Math.Abs(dx) > Width / 6f)
                    {
                        SetCurrentItem(CurrentItem + (dx < 0 ? 1 : -1), true);
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Swipes page by page towards the given page; stops when a swipe does not turn it.
        /// </summary>
        internal bool SwipeTo(int page)
        {
            while (CurrentItem != page)
            {
                var before = CurrentItem;
                var toX = CurrentItem < page ? Width * 0.1f : Width * 0.9f;
                var fromX = Width - toX;
                var moved = DispatchTouchEvent(new MotionEvent(MotionEventActions.Down, fromX, 500))
                    & DispatchTouchEvent(new MotionEvent(MotionEventActions.Move, (fromX + toX) / 2, 500))
                    & DispatchTouchEvent(new MotionEvent(MotionEventActions.Up, toX, 500));
                if (!moved || CurrentItem == before)
                {
                    return false;
                }
            }
            return true;
        }

        internal override string Describe()
        {
            return " page=" + CurrentItem + base.Describe();
        }
    }
}
