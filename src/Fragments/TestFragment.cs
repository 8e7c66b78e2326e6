/*
 * Plain platform fragment, not an ExtendedFragment, that inflates Resource.Layout.Test and looks
 * up its CustomImageView at every start.
 */
using Android.OS;
using Android.Views;
using LorraTec.Data;
using LorraTec.Data.Components;

namespace LorraTec.Fragments
{
    public class TestFragment : global::Android.App.Fragment
    {
        private CustomImageView _image;
        protected Android.Views.View RootView;
        protected int Layout = Layouts.Menu.Main;

        
       
        public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
        
            RootView = inflater.Inflate(Resource.Layout.Test, container, false);
            return RootView;
        }

        public override void OnStart ()
        {
            // RootView is set in OnCreateView, which runs before OnStart.
            _image = RootView.FindViewById<CustomImageView>(Resource.Id.test);
            base.OnStart ();
        }
    }
    
}
