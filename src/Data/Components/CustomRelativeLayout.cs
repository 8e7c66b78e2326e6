/*
 * Relative layout that exposes its position as a fraction of its own width or height through
 * getter and setter pairs exported to Java as xFraction and yFraction. Those names let property
 * animators find the pairs and slide the layout by whole widths or heights.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Java.Interop;

namespace LorraTec.Data.Components
{
    public class CustomRelativeLayout : RelativeLayout
    {
        public string ID = null;
        
        public CustomRelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public CustomRelativeLayout(Context context) : base(context)
        {
        }

        public CustomRelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
        
        public CustomRelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }
        
        public CustomRelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        [Export("getXFraction")]
        public float GetXfraction()
        {
            // A zero width returns 0 instead of dividing by zero; a view at x 300 with width 600
            // reports 0.5.
            return Width != 0 ? GetX() / Width : 0;
        }

        [Export("setXFraction")]
        public void SetXfraction(float xFraction)
        {
            // Before layout, when the width is still 0, any fraction places the view at 0; with
            // width 600, a fraction of 0.5 gives x 300.
            SetX(Width > 0 ? xFraction * Width : 0);
        }

        [Export("getYFraction")]
        public float GetYfraction()
        {
            return Height != 0 ? GetY() / Height : 0;
        }

        [Export("setYFraction")]
        public void SetYfraction(float yFraction)
        {
            SetY(Height > 0 ? yFraction * Height : 0);
        }
    }
}
