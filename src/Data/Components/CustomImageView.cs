/*
 * Custom view that draws a fill picture with a white mask that slides up off it as an animator
 * runs from 0 to 1. The first draw scales the picture to the view's size and builds an offscreen
 * bitmap, the mask paint and the animator listeners. Each frame then redraws the picture offscreen
 * and paints white over it above an edge set by the animated value. AnimateFill runs the animator
 * forward, while StopFillAnimation and Reset run it back. FillAnimationFinished is raised only
 * when a run ends at full fraction.
 */
using System;
using Android.Runtime;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Views.Animations;

namespace LorraTec.Data.Components
{
    public class CustomImageView : View
    {
        private Paint _maskPaint;
        private Bitmap _image;
        private Rect _tempRect = new Rect();
        private Canvas _canvas = new Canvas();
        /// <summary>
        /// At value 0 the white mask covers the whole picture, and at 1 the picture is fully shown.
        /// </summary>
        private ValueAnimator _animator = ValueAnimator.OfFloat(0f, 1f);
        private Bitmap _canvasBitmap;
        private Canvas _drawingCanvas = new Canvas();
        public event Action FillAnimationFinished;

        public CustomImageView(Context context) : base(context)
        {
            
        }
        
        public CustomImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public CustomImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void AnimateFill()
        {
            // Start plays the animation from the beginning over three seconds.
            _animator.SetDuration(3000)
                     .Start();
        }

        public void StopFillAnimation()
        {
            // Once fully filled the view stays filled; otherwise the animator is reversed with a
            // one-second duration.
            if (_animator.AnimatedFraction >= 1f)
            {
                return;
            }
            
            _animator.SetDuration(1000);
            _animator.Reverse();
        }
        
        /// <summary>
        /// Needs a laid-out view, because Width and Height set the scaled size and creating a
        /// bitmap with a zero size throws.
        /// </summary>
        public void BuildFillAnimator()
        {
            SetWillNotDraw(false);
            var drawable = BitmapFactory.DecodeResource(Context.Resources, Resource.Drawable.fill);
            _image = Bitmap.CreateScaledBitmap(drawable, Width, Height, true);

            _canvasBitmap = Bitmap.CreateBitmap(_image.Width, _image.Height, Bitmap.Config.Argb8888);
            _canvas.SetBitmap(_canvasBitmap);

            _maskPaint = new Paint {Color = Color.White};
            // SrcAtop paints the white only where the offscreen picture already has pixels, so the
            // mask takes the picture's shape.
            _maskPaint.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.SrcAtop));

            var interpolator = new AccelerateInterpolator();
            _animator.SetInterpolator(interpolator);
            // Each animator frame invalidates the view, so OnDraw runs again with the new value.
            _animator.Update += (sender, args) => Invalidate();
            _animator.AnimationEnd += (sender, args) =>
            {
                // A reverse ends below full fraction, so stopping or resetting does not raise
                // FillAnimationFinished.
                if (FillAnimationFinished == null || _animator.AnimatedFraction < 1f)
                {
                    return;
                }
                
                FillAnimationFinished();
            };
        }
        
        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            if (_drawingCanvas == null)
            {
                _drawingCanvas = canvas;
            }

            // Setup waits for the first draw, since only then is the view's size known.
            if (_image == null)
            {
                BuildFillAnimator();
            }

            // The offscreen bitmap is cleared each frame so the previous frame's mask does not
            // remain.
            _canvas.DrawColor(Color.Transparent, PorterDuff.Mode.Clear);
            _canvas.DrawBitmap(_image, 0, 0, null);

            canvas.GetClipBounds(_tempRect);
            // With a height of 200 and value 0.5, the rectangle moves up by 100, so it covers the
            // top half, which turns white, while the bottom half shows the picture.
            _tempRect.Offset(0, -(int) (_tempRect.Height() * (float) _animator.AnimatedValue));
            _canvas.DrawRect(_tempRect, _maskPaint);

            canvas.DrawBitmap(_canvasBitmap, 0, 0, null);
        }

        /// <summary>
        /// Reversing over one millisecond brings the mask back over the whole picture almost at
        /// once.
        /// </summary>
        public void Reset()
        {
            _animator.SetDuration(1);
            _animator.Reverse();
        }
        
        /// <summary>
        /// The bitmaps and the paint are built at the first draw, so a view never drawn has none.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _image?.Dispose();
            _canvas.Dispose();
            _animator.Dispose();
            _tempRect.Dispose();
            _maskPaint?.Dispose();
            _canvasBitmap?.Dispose();
            _drawingCanvas.Dispose();

            _image = null;
            _canvas = null;
            _animator = null;
            _tempRect = null;
            _maskPaint = null;
            _canvasBitmap = null;
            _drawingCanvas = null;
            // Dropping the subscribers stops the finished event from reaching listeners after
            // disposal.
            FillAnimationFinished = null;
            
            base.Dispose(disposing);
        }
    }
}
