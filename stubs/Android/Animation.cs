// Stand-in of Android.Animation and Android.Views.Animations: value animators and view animations
// run frame by frame on the main looper, in real time.
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Android.Content;

namespace Android.Animation
{
    public interface ITimeInterpolator
    {
        float GetInterpolation(float input);
    }

    public enum ValueAnimatorRepeatMode
    {
        Restart = 1,
        Reverse = 2
    }

    public abstract class Animator : Java.Lang.Object
    {
        public event EventHandler AnimationEnd;

        protected void RaiseAnimationEnd()
        {
            AnimationEnd?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Animates between values; Update is raised on every frame, the last one on the exact end
    /// value, then AnimationEnd.
    /// </summary>
    public class ValueAnimator : Animator
    {
        public class AnimatorUpdateEventArgs : EventArgs
        {
            public AnimatorUpdateEventArgs(ValueAnimator animation)
            {
                Animation = animation;
            }

            public ValueAnimator Animation { get; }
        }

        private float[] _floats;
        private int[] _ints;
        private long _duration = 300;
        private ITimeInterpolator _interpolator = new Views.Animations.AccelerateDecelerateInterpolator();
        private bool _backwards;
        private long _startTime;
        private int _cycle;
        private object _frame;

        public int RepeatCount { get; set; }
        public ValueAnimatorRepeatMode RepeatMode { get; set; } = ValueAnimatorRepeatMode.Restart;
        internal bool IsRunning;
        public float AnimatedFraction { get; private set; }

        public event EventHandler<AnimatorUpdateEventArgs> Update;

        public static ValueAnimator OfInt(params int[] values)
        {
            return new ValueAnimator { _ints = values };
        }

        public static ValueAnimator OfFloat(params float[] values)
        {
            return new ValueAnimator { _floats = values };
        }

        /// <summary>
        /// The value at the current fraction: an int for OfInt, a float for OfFloat.
        /// </summary>
        public object AnimatedValue
        {
            get
            {
                var count = _ints?.Length ?? _floats.Length;
                var position = AnimatedFraction * (count - 1);
                var index = Math.Max(0, Math.Min(count - 2, (int)Math.Floor(position)));
                var local = count == 1 ? 0 : position - index;
                if (_ints != null)
                {
                    return count == 1 ? _ints[0] : (int)(_ints[index] + local * (_ints[index + 1] - _ints[index]));
                }
                return count == 1 ? _floats[0] : _floats[index] + local * (_floats[index + 1] - _floats[index]);
            }
        }

        private long Now => StandIn.Looper.Main.Now;

        private float Progress => _duration <= 0 ? 1 : Math.Min(1f, (Now - _startTime) / (float)_duration);

        public ValueAnimator SetDuration(long duration)
        {
            var progress = Progress;
            _duration = duration;
            _startTime = Now - (long)(progress * duration);
            return this;
        }

        public void SetInterpolator(ITimeInterpolator value)
        {
            _interpolator = value ?? new Views.Animations.LinearInterpolator();
        }

        public void Start()
        {
            Begin(false);
        }

        /// <summary>
        /// A running animator turns back from where it is; a stopped one plays from the end.
        /// </summary>
        public void Reverse()
        {
            if (!IsRunning)
            {
                Begin(true);
                return;
            }
            var progress = Progress;
            _backwards = !_backwards;
            _startTime = Now - (long)((1 - progress) * _duration);
        }

        /// <summary>
        /// Stops where it is; a running animator raises AnimationEnd.
        /// </summary>
        public void Cancel()
        {
            // Only AnimationEnd is raised here; Android's cancel also notifies AnimationCancel
            // listeners before the end.
            if (IsRunning)
            {
                Stop();
                RaiseAnimationEnd();
            }
        }

        private void Begin(bool backwards)
        {
            Stop();
            _backwards = backwards;
            _cycle = 0;
            _startTime = Now;
            IsRunning = true;
            _frame = StandIn.Looper.Main.Post(Frame, 0, RepeatCount == 0);
        }

        private void Stop()
        {
            IsRunning = false;
            if (_frame != null)
            {
                StandIn.Looper.Main.Cancel(_frame);
                _frame = null;
            }
        }

        private void Frame()
        {
            _frame = null;
            var progress = Progress;
            var done = false;
            if (progress >= 1 && (RepeatCount < 0 || _cycle < RepeatCount))
            {
                _cycle++;
                _startTime += Math.Max(1, _duration);
                if (RepeatMode == ValueAnimatorRepeatMode.Reverse)
                {
                    _backwards = !_backwards;
                }
                progress = 1;
            }
            else if (progress >= 1)
            {
                done = true;
            }
            var linear = _backwards ? 1 - progress : progress;
            AnimatedFraction = linear <= 0 || linear >= 1 ? linear : _interpolator.GetInterpolation(linear);
            if (!done)
            {
                _frame = StandIn.Looper.Main.Post(Frame, StandIn.Looper.FrameMs, RepeatCount == 0);
            }
            else
            {
                IsRunning = false;
            }
            Update?.Invoke(this, new AnimatorUpdateEventArgs(this));
            if (done && !IsRunning && _frame == null)
            {
                RaiseAnimationEnd();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Stop();
            base.Dispose(disposing);
        }
    }
}

namespace Android.Views.Animations
{
    public interface IInterpolator : Android.Animation.ITimeInterpolator
    {
    }

    public class AccelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input)
        {
            return input * input;
        }
    }

    public class AccelerateDecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input)
        {
            return (float)(Math.Cos((input + 1) * Math.PI) / 2 + 0.5);
        }
    }

    public class LinearInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input)
        {
            return input;
        }
    }

    /// <summary>
    /// A view animation read from an anim file; it runs for its duration on the looper.
    /// </summary>
    public class Animation : Java.Lang.Object
    {
        public class AnimationEndEventArgs : EventArgs
        {
            public AnimationEndEventArgs(Animation animation)
            {
                Animation = animation;
            }

            public Animation Animation { get; }
        }

        private object _frame;
        private long _startTime;

        internal long Duration;

        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        /// <summary>
        /// This stub only keeps time and raises AnimationEnd after Duration; Android's view
        /// animation also applies the file's transformations to the view while it runs.
        /// </summary>
        internal void Start()
        {
            Cancel();
            _startTime = StandIn.Looper.Main.Now;
            _frame = StandIn.Looper.Main.Post(Frame);
        }

        internal void Cancel()
        {
            if (_frame != null)
            {
                StandIn.Looper.Main.Cancel(_frame);
                _frame = null;
            }
        }

        private void Frame()
        {
            _frame = null;
            if (StandIn.Looper.Main.Now - _startTime < Duration)
            {
                _frame = StandIn.Looper.Main.Post(Frame, StandIn.Looper.FrameMs);
                return;
            }
            AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this));
        }
    }

    public static class AnimationUtils
    {
        /// <summary>
        /// The anim file must exist; its duration is the longest of its parts.
        /// </summary>
        public static Animation LoadAnimation(Context context, int id)
        {
            var file = StandIn.ResourceTable.FileOf(id, "Animation");
            var android = XNamespace.Get(StandIn.Inflater.AndroidNs);
            long Number(XElement e, string name) => long.TryParse((string)e.Attribute(android + name), NumberStyles.Integer, CultureInfo.InvariantCulture, out var n) ? n : 0;
            var root = XDocument.Load(file).Root;
            var duration = root.DescendantsAndSelf().Max(e => Number(e, "startOffset") + (Number(e, "duration") > 0 ? Number(e, "duration") : Number(root, "duration")));
            return new Animation { Duration = duration };
        }
    }
}
