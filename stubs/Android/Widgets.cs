// Stand-in of Android.Widget: text and image views, buttons, layouts, the list view with its
// adapter, and toasts.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        private string _text = "";

        public TextView(Context context) : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public TextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        public TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value ?? "";
                Invalidate();
            }
        }

        internal Typeface Typeface;

        /// <summary>
        /// This stub ignores the style argument and keeps the typeface as given. Android derives a
        /// bold or italic variant from it, and fakes that style when the family has no such face.
        /// </summary>
        public void SetTypeface(Typeface tf, TypefaceStyle style)
        {
            Typeface = tf;
        }

        internal override string Describe()
        {
            return " \"" + Text.Replace("\n", "\\n") + "\"" + base.Describe();
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public EditText(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        public EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public Button(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        public Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public class ImageView : View
    {
        internal string Image;

        public ImageView(Context context) : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public void SetImageResource(int resId)
        {
            StandIn.ResourceTable.FileOf(resId, "Drawable");
            Image = StandIn.ResourceTable.NameOf(resId);
            Invalidate();
        }

        public void SetImageBitmap(Bitmap bm)
        {
            Image = bm == null ? null : "bitmap " + bm.Width + "x" + bm.Height;
            Invalidate();
        }

        internal override string Describe()
        {
            return (Image == null ? "" : " image=" + Image) + base.Describe();
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
        }

        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }

        public LinearLayout(Context context) : base(context)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        public LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        public RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    /// <summary>
    /// Shows a row from the adapter's GetView for each item; a tap on a row raises ItemClick.
    /// </summary>
    public class ListView : AdapterView
    {
        private BaseAdapter _adapter;

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public ListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public BaseAdapter Adapter
        {
            get { return _adapter; }
            set
            {
                _adapter?.Observers.Remove(this);
                _adapter = value;
                _adapter?.Observers.Add(this);
                FillRows();
            }
        }

        /// <summary>
        /// This stub builds a row for every item at once and passes the row at the same position
        /// from before as convertView. Android creates rows only for the items that fit on screen
        /// and hands back recycled rows, which may have shown any position.
        /// </summary>
        internal void FillRows()
        {
            var old = Children.ToList();
            RemoveAllViews();
            for (var i = 0; _adapter != null && i < _adapter.Count; i++)
            {
                AddView(_adapter.GetView(i, i < old.Count ? old[i] : null, this));
            }
        }

        internal bool PerformItemClick(int position)
        {
            if (_adapter == null || position < 0 || position >= ChildCount)
            {
                return false;
            }
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, GetChildAt(position), position, _adapter.GetItemId(position)));
            return true;
        }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        internal readonly List<ListView> Observers = new List<ListView>();

        public abstract int Count { get; }

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public void NotifyDataSetChanged()
        {
            foreach (var list in Observers.ToList())
            {
                list.FillRows();
            }
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    /// <summary>
    /// A message on the screen until its time is up.
    /// </summary>
    public class Toast : Java.Lang.Object
    {
        private readonly string _text;
        private readonly ToastLength _duration;

        private Toast(string text, ToastLength duration)
        {
            _text = text;
            _duration = duration;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text, duration);
        }

        public void Show()
        {
            StandIn.Device.ShowToast(_text, _duration == ToastLength.Long ? 3500 : 2000);
        }
    }
}
