/*
 * Base for the app's platform fragments. OnCreateView lets the subclass pick its layout, inflates
 * it without attaching it to the container, and keeps the view and the host activity for
 * subclasses. The spinner calls forward to that host, so they need OnCreateView to have run first.
 */
using Android.App;
using Android.OS;
using Android.Views;
using LorraTec.Data;

namespace LorraTec.Fragments
{
    public abstract class ExtendedFragment : Fragment
    {
        /// <summary> Макет фрагмента. </summary>
        protected int Layout = Layouts.Menu.Main;

        protected Bundle RootBundle;
        protected View RootView;
        protected Activities.ExtendedActivity Root;

        protected virtual void SetLayout()
        {
            Layout = Layouts.GetLayout (GetType());
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            SetLayout();
            Root = (Activity as Activities.ExtendedActivity);
            RootView = inflater.Inflate(Layout, container, false);
            return RootView;
        }

        protected void AddFragmentTransaction(FragmentTransaction trans, ExtendedFragment fragment, int containerId, string tag)
        {
            // A tag the manager already holds is skipped, so a repeated start adds each child at
            // most once.
            if (FragmentManager.FindFragmentByTag(tag) == null)
            {
                trans.Add(containerId, fragment, tag);
            }
        }

        public void EnableSpinner()
        {
            Root.EnableSpinner();
        }

        public void DisableSpinner()
        {
            Root.DisableSpinner();
        }

        public virtual void ResetFragment()
        {
            return;
        }
    }

}
