/*
 * Adds XFraction and YFraction properties, exported to Java under getter and setter names, so the
 * layout's position can be read or set as a fraction of its own width or height by Java code that
 * finds these methods by name.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Widget;
using Java.Interop;

namespace LorraTec.Data.Components {
	public class CustomLinearLayout : LinearLayout {

		/// <summary>
		/// The runtime uses this constructor when it wraps an existing Java instance.
		/// </summary>
		public CustomLinearLayout(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) {}
		public CustomLinearLayout(Context context) : base(context) {}
		public CustomLinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) {}
		public CustomLinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) {}
		public CustomLinearLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) {}

		[Export("getXFraction")]
		public float GetXfraction() {
			// Before layout gives the view a width, 0 is returned so the division does not yield
			// NaN or infinity.
			if (Width == 0)
			{
				return 0;
			}
			return GetX() / Width;
		}

		[Export("setXFraction")]
		public void SetXfraction(float xFraction)
		{
			// With a width of 400, a fraction of 0.5 sets X to 200, and an unmeasured view is
			// placed at 0.
			SetX((Width > 0)
				? xFraction * Width
				: 0);
		}

		[Export("getYFraction")]
		public float GetYfraction() {
			if (Height == 0) {
				return 0;
			}
			return GetY() / Height;
		}

		[Export("setYFraction")]
		public void SetYfraction(float yFraction) {
			// Same as the horizontal setter, but scaled by Height.
			SetY((Height > 0)
				? yFraction * Height
				: 0);
		}
	}
}
