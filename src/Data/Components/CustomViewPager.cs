/*
 * View pager that can refuse swipes and keeps redrawing itself. Touches reach the base pager only
 * while IsInteractable is true, and the field starts false, so a new pager ignores swipes until it
 * is set. Each constructor starts a repeating animator that invalidates the view on every frame,
 * and detaching from the window cancels it.
 */
using System;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Views.Animations;

namespace LorraTec.Data.Components
{
    public class CustomViewPager : ViewPager
    {
	    public bool IsInteractable;

        private ValueAnimator _redrawAnimator;

        public CustomViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
			Redraw();
		}

		public CustomViewPager(Context context) : base(context)
        {
			Redraw();
		}

        public CustomViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
			Redraw();
		}

		public override bool OnInterceptTouchEvent(MotionEvent ev)
		{
			// Returning false leaves the touches to the child views, so taps inside pages still
			// work while swiping is off.
			return IsInteractable && base.OnInterceptTouchEvent(ev);
		}

		public override bool OnTouchEvent(MotionEvent e)
		{
			return IsInteractable && base.OnTouchEvent(e);
		}

		/// <summary>
		/// Invalidates on every animator frame for 999 repeats of five seconds, about 83 minutes of
		/// continuous redraws, until the pager leaves its window.
		/// </summary>
		void Redraw()
		{
            var animator = ValueAnimator.OfFloat(0f, 1f);
            _redrawAnimator = animator;
			animator.SetDuration(5000);
            animator.RepeatMode = ValueAnimatorRepeatMode.Restart;
            animator.RepeatCount = 999;
            animator.Start();
            animator.Update += (sender, args) =>
			{
				Invalidate();
			};
		}

        protected override void OnDetachedFromWindow()
        {
            // Every constructor runs Redraw, so _redrawAnimator is set here; cancelling it stops
            // the redraws once the pager leaves the screen.
            _redrawAnimator.Cancel();
            base.OnDetachedFromWindow();
        }

        protected override void OnPageScrolled(int position, float offset, int offsetPixels)
        {
            base.OnPageScrolled(position, offset, offsetPixels);
		}

        protected override void DispatchDraw(Canvas canvas)
		{
			base.DispatchDraw(canvas);
		}
        protected override void OnDraw(Canvas canvas)
		{
			base.OnDraw(canvas);
		}
    }
}
