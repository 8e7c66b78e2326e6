/*
 * Base for the support-library pages shown inside a view pager. OnCreateView picks the layout by
 * concrete type, inflates it without attaching it, and then calls PreCreateView, the hook where
 * subclasses find their views in RootView.
 */
using Android.OS;
using Android.Views;
using LorraTec.Data;
using Application = Android.App.Application;

namespace LorraTec.Fragments
{
    public abstract class ExtendedViewPagerFragment : global::Android.Support.V4.App.Fragment
	{
        protected View RootView;
        protected int Layout = Layouts.Menu.Main;

        protected virtual void SetLayout()
        {
            Layout = Layouts.GetLayout (GetType());
        }

        public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            SetLayout();
            
            RootView = inflater.Inflate(Layout, container, false);
            // Runs after inflation, so RootView is already set when the hook reads it.
            PreCreateView ();
            return RootView;
        }

        public virtual void PreCreateView()
        {
            
        }

        public void EnableSpinner ()
        {
           
        }

        public void DisableHud()
        {
           
        }

        public virtual void ResetFragment()
        {
            return;
        }
    }
}
