/*
 * Base activity that gives subclasses one shared modal spinner dialog. OnCreate builds the dialog
 * as an indeterminate, non-cancelable spinner before calling the base, so every show, message and
 * dismiss helper depends on OnCreate having run first.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.App;

namespace LorraTec.Activities
{
    [Activity(Label = "LorraTec", MainLauncher = true, Icon = "@drawable/icon")]
    public abstract class ExtendedActivity : FragmentActivity
    {
        private ProgressDialog _progress;

        protected override void OnCreate(Bundle bundle)
        {
            _progress = new ProgressDialog(this) {Indeterminate = true};
            _progress.SetProgressStyle(ProgressDialogStyle.Spinner);
            // Non-cancelable, so back presses and outside taps do not close it; only
            // DisableSpinner removes it.
            _progress.SetCancelable(false);
            
            base.OnCreate(bundle);
        }

        /// <summary>
        /// Always resets the text to the default message, unlike EnableTextSpinner, which shows the
        /// caller's text.
        /// </summary>
        public void EnableSpinner()
        {
            _progress.SetMessage("Loading...");
            _progress.Show();
        }

        public void SetSpinnerMessage(string msg)
        {
            _progress.SetMessage(msg);
        }

        public void DisableSpinner()
        {
            _progress.Dismiss();
        }

        public void EnableTextSpinner(string text)
        {
            _progress.SetMessage(text);
            _progress.Show();
        }
    }
}
