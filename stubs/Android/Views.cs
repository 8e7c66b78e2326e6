// Stand-in of Android.Views and Android.Util: the view tree with sizes, visibility, clicks,
// touches and drawing scheduled on the main looper.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Util
{
    public interface IAttributeSet
    {
        string GetAttributeValue(string namespaceUri, string name);
    }
}

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3
    }

    public class MotionEvent : Java.Lang.Object
    {
        private readonly float _x;
        private readonly float _y;

        public MotionEventActions Action { get; }

        public MotionEvent(MotionEventActions action, float x, float y)
        {
            Action = action;
            _x = x;
            _y = y;
        }

        public float GetX()
        {
            return _x;
        }

        public float GetY()
        {
            return _y;
        }
    }

    /// <summary>
    /// A node of the view tree.
    /// </summary>
    public class View : Java.Lang.Object
    {
        public interface IOnTouchListener
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        private ViewStates _visibility = ViewStates.Visible;
        private IOnTouchListener _touchListener;
        private float _x;
        private float _y;

        internal int ExplicitWidth = -1;
        internal int ExplicitHeight = -1;
        internal bool OffPage;
        internal StandIn.Window RootWindow;
        internal string BackgroundName;

        public Context Context { get; }
        public int Id { get; set; } = -1;
        public ViewGroup Parent { get; internal set; }
        public Drawable Background { get; private set; }
        public bool Activated { get; set; }
        public bool Enabled { get; set; } = true;
        public bool WillNotDraw { get; private set; }

        public event EventHandler Click;
        public event EventHandler<TouchEventArgs> Touch;

        public View(Context context)
        {
            Context = context;
            WillNotDraw = this is ViewGroup;
        }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context)
        {
        }

        public View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            WillNotDraw = this is ViewGroup;
        }

        public ViewStates Visibility
        {
            get { return _visibility; }
            set
            {
                if (_visibility == value)
                {
                    return;
                }
                _visibility = value;
                if (value == ViewStates.Visible)
                {
                    Window?.Invalidate(this, true);
                }
            }
        }

        internal StandIn.Window Window
        {
            get
            {
                var view = this;
                while (view.Parent != null)
                {
                    view = view.Parent;
                }
                return view.RootWindow;
            }
        }

        /// <summary>
        /// Shown: visible, on its window, and every parent visible.
        /// </summary>
        public bool IsShown
        {
            get
            {
                if (_visibility != ViewStates.Visible || OffPage)
                {
                    return false;
                }
                return Parent != null ? Parent.IsShown : RootWindow != null && RootWindow.IsShowing;
            }
        }

        public int Width => Size(true);

        public int Height => Size(false);

        /// <summary>
        /// There is no layout pass here. A view without an explicit size takes its parent's size,
        /// or the screen's size at the root of a window, and 0 off any window. On Android, Width
        /// and Height are 0 until the view is laid out and then follow its measured layout.
        /// </summary>
        private int Size(bool width)
        {
            var explicitSize = width ? ExplicitWidth : ExplicitHeight;
            if (explicitSize >= 0)
            {
                return explicitSize;
            }
            if (Parent != null)
            {
                return Parent.Size(width);
            }
            return RootWindow == null ? 0 : width ? StandIn.Window.ScreenWidth : StandIn.Window.ScreenHeight;
        }

        public float GetX()
        {
            return _x;
        }

        public void SetX(float x)
        {
            _x = x;
        }

        public float GetY()
        {
            return _y;
        }

        public void SetY(float y)
        {
            _y = y;
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        public View FindViewById(int id)
        {
            return FindViewTraversal(id);
        }

        internal virtual View FindViewTraversal(int id)
        {
            return Id == id ? this : null;
        }

        public void SetBackgroundResource(int resid)
        {
            StandIn.ResourceTable.FileOf(resid, "Drawable");
            BackgroundName = StandIn.ResourceTable.NameOf(resid);
            Background = new Drawable();
            Invalidate();
        }

        public void SetOnTouchListener(IOnTouchListener listener)
        {
            _touchListener = listener;
        }

        public bool PerformClick()
        {
            if (Click == null)
            {
                return false;
            }
            Click(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// The touch listener first, then the Touch event, then OnTouchEvent.
        /// </summary>
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (_touchListener != null && Enabled && _touchListener.OnTouch(this, e))
            {
                return true;
            }
            if (Touch != null && Enabled)
            {
                var args = new TouchEventArgs(true, e);
                Touch(this, args);
                if (args.Handled)
                {
                    return true;
                }
            }
            return OnTouchEvent(e);
        }

        /// <summary>
        /// A clickable view consumes the touch and clicks on touch up.
        /// </summary>
        public virtual bool OnTouchEvent(MotionEvent e)
        {
            if (Click == null)
            {
                return false;
            }
            // Enabled is not checked, so a disabled view with a Click handler still clicks on
            // touch up. On Android a disabled clickable view consumes the touch without clicking.
            if (e.Action == MotionEventActions.Up)
            {
                PerformClick();
            }
            return true;
        }

        public void SetWillNotDraw(bool willNotDraw)
        {
            WillNotDraw = willNotDraw;
        }

        /// <summary>
        /// Schedules OnDraw on the looper while the view is shown.
        /// </summary>
        public void Invalidate()
        {
            Window?.Invalidate(this, false);
        }

        internal void PerformDraw()
        {
            var canvas = new Canvas(Width, Height);
            OnDraw(canvas);
            DispatchDraw(canvas);
        }

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        protected virtual void DispatchDraw(Canvas canvas)
        {
        }

        protected virtual void OnFinishInflate()
        {
        }

        protected virtual void OnDetachedFromWindow()
        {
        }

        /// <summary>
        /// The view and its children leave their window.
        /// </summary>
        internal void DispatchDetachedFromWindow()
        {
            OnDetachedFromWindow();
            if (this is ViewGroup group)
            {
                foreach (var child in group.Children)
                {
                    child.DispatchDetachedFromWindow();
                }
            }
        }

        internal void FinishInflate()
        {
            OnFinishInflate();
        }

        public void StartAnimation(Animations.Animation animation)
        {
            animation.Start();
        }

        /// <summary>
        /// What the device's screen shows of the view beside its id and type.
        /// </summary>
        internal virtual string Describe()
        {
            return BackgroundName == null ? "" : " background=" + BackgroundName;
        }

        internal virtual void DescribeMore(List<string> lines, string indent)
        {
        }
    }

    /// <summary>
    /// A view with children.
    /// </summary>
    public class ViewGroup : View
    {
        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;

            public int Width { get; set; }
            public int Height { get; set; }

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }
        }

        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        public ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public int ChildCount => _children.Count;

        internal IReadOnlyList<View> Children => _children;

        public View GetChildAt(int index)
        {
            return index >= 0 && index < _children.Count ? _children[index] : null;
        }

        public virtual void AddView(View child)
        {
            if (child.Parent != null)
            {
                // Android throws Java's IllegalStateException with this message, not
                // InvalidOperationException.
                throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            }
            _children.Add(child);
            child.Parent = this;
            Window?.Invalidate(child, true);
        }

        public void AddView(View child, LayoutParams layoutParams)
        {
            // The layout parameters are dropped, whereas Android sets them on the child.
            AddView(child);
        }

        public virtual void RemoveView(View view)
        {
            var window = Window;
            if (_children.Remove(view))
            {
                view.Parent = null;
                if (window != null)
                {
                    view.DispatchDetachedFromWindow();
                }
            }
        }

        public void RemoveAllViews()
        {
            foreach (var child in _children.ToArray())
            {
                RemoveView(child);
            }
        }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id)
            {
                return this;
            }
            foreach (var child in _children)
            {
                var found = child.FindViewTraversal(id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// ViewGroup keeps View's DispatchTouchEvent, so a touch dispatched to a group does not
        /// reach its children. Android's ViewGroup asks OnInterceptTouchEvent and otherwise passes
        /// the touch down to the child under it.
        /// </summary>
        public virtual bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return false;
        }
    }

    /// <summary>
    /// Builds views from the app's layout files.
    /// </summary>
    public class LayoutInflater : Java.Lang.Object
    {
        private readonly Context _context;

        internal LayoutInflater(Context context)
        {
            _context = context;
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = StandIn.Inflater.Inflate(_context, resource);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }
    }
}
