using Android.Support.V4.App;
using Android.Views;

namespace LorraTec.Fragments.Menu.UserMenu
{
    /// <summary>
    /// Base for menu pages whose root view, with id parent, swallows every touch so that touches do
    /// not pass through to views beneath the page.
    /// </summary>
    public abstract class TouchProofFragment<T> : ExtendedFragment, View.IOnTouchListener where T : View
    {
        /// <summary>
        /// This layout will not take <see cref="MotionEvent"/>s from outside its bounds
        /// </summary>
        protected T MainLayout;

        public override void OnStart()
        {
            MainLayout = RootView.FindViewById<T>(Resource.Id.parent);
            MainLayout.SetOnTouchListener(this);
            base.OnStart();
        }

        /// <summary>
        /// Returning true consumes the event, so nothing under MainLayout receives it; override to
        /// let some touches through.
        /// </summary>
        public virtual bool OnTouch(View v, MotionEvent e)
        {
            return true;
        }
    }
}
