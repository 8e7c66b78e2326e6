/*
 * Android activity that only inflates the Second layout when created and is not marked as the
 * launcher entry.
 */
using Android.App;
using Android.OS;

namespace LorraTec.Activities
{
    [Activity(Label = "InDaSecondActivity", MainLauncher = false, Icon = "@drawable/icon")]
    public class ActivitySecond : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Second);
        }
    }
}
