// Stand-in of Android.App: activities started by the host, fragments and their managers,
// dialog fragments and the progress dialog.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1
    }

    public class Application : ContextWrapper
    {
    }

    /// <summary>
    /// A screen of the app, with its window and fragment managers.
    /// </summary>
    public class Activity : ContextWrapper
    {
        internal readonly StandIn.Window Window;
        internal readonly List<StandIn.Window> Dialogs = new List<StandIn.Window>();
        internal readonly StandIn.FragmentManagerCore AppFragments;
        internal ProgressDialog Spinner;
        internal bool IsStarted;
        internal bool IsFinishing;

        public Activity()
        {
            Window = new StandIn.Window(this, null);
            AppFragments = new StandIn.FragmentManagerCore(this);
            FragmentManager = new FragmentManager(AppFragments);
            LayoutInflater = new LayoutInflater(this);
        }

        public Application Application => StandIn.Device.Application;

        public FragmentManager FragmentManager { get; }

        public LayoutInflater LayoutInflater { get; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }

        internal virtual void DispatchStart()
        {
            AppFragments.DispatchStart();
        }

        internal virtual void DispatchStop()
        {
            AppFragments.DispatchStop();
        }

        /// <summary>
        /// Create, start and resume, as the device does for a new activity.
        /// </summary>
        internal void PerformLaunch()
        {
            OnCreate(null);
            StartAndResume();
        }

        private void StartAndResume()
        {
            OnStart();
            IsStarted = true;
            DispatchStart();
            OnResume();
        }

        /// <summary>
        /// Stop, then start and resume again, as when the user leaves the app with Home and comes
        /// back to it.
        /// </summary>
        internal void PerformRestart()
        {
            OnPause();
            DispatchStop();
            OnStop();
            IsStarted = false;
            // Android calls onRestart between onStop and onStart when an activity comes back. This
            // sequence goes straight from OnStop to OnStart.
            StartAndResume();
        }

        internal void PerformDestroy()
        {
            OnPause();
            OnStop();
            IsStarted = false;
            OnDestroy();
            foreach (var window in new[] { Window }.Concat(Dialogs))
            {
                window.Decor.DispatchDetachedFromWindow();
            }
        }

        internal void DeliverResult(int requestCode, Result resultCode, Intent data)
        {
            OnActivityResult(requestCode, resultCode, data);
        }

        public void SetContentView(int layoutResID)
        {
            Window.Decor.RemoveAllViews();
            Window.Decor.AddView(StandIn.Inflater.Inflate(this, layoutResID));
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        public View FindViewById(int id)
        {
            return Window.Decor.FindViewById(id);
        }

        public override void StartActivity(Intent intent)
        {
            StandIn.Device.StartActivity(this, intent);
        }

        public virtual void Finish()
        {
            if (IsFinishing)
            {
                return;
            }
            IsFinishing = true;
            StandIn.Looper.Main.Post(() => StandIn.Device.Destroy(this));
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        /// <summary>
        /// The device grants what is asked, as a user tapping Allow.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            // New array entries are 0, which is Permission.Granted, so every requested permission
            // is reported as granted. On Android the user can refuse. The callback is posted, so
            // it arrives after this call returns.
            var results = new Permission[permissions.Length];
            StandIn.Device.Granted.UnionWith(permissions);
            StandIn.Looper.Main.Post(() => OnRequestPermissionsResult(requestCode, permissions, results));
        }
    }

    public class Fragment : StandIn.FragmentBase
    {
        public Activity Activity => Record.Activity;

        public Bundle Arguments { get; set; }

        public FragmentManager FragmentManager => (FragmentManager)Record.Manager?.Wrapper;
    }

    public class FragmentManager : StandIn.ManagerBase<FragmentTransaction, Fragment>
    {
        internal FragmentManager(StandIn.FragmentManagerCore core) : base(core)
        {
        }

        internal override FragmentTransaction NewTransaction(StandIn.TransactionCore core)
        {
            return new FragmentTransaction(core);
        }

        public T FindFragmentById<T>(int id) where T : Fragment
        {
            return (T)Core.FindById(id);
        }
    }

    public class FragmentTransaction : StandIn.TransactionBase<FragmentTransaction, Fragment>
    {
        internal FragmentTransaction(StandIn.TransactionCore core)
        {
            Core = core;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment)
        {
            return Add(containerViewId, fragment, null);
        }

        public FragmentTransaction Add(Fragment fragment, string tag)
        {
            return Add(0, fragment, tag);
        }
    }

    /// <summary>
    /// A fragment shown in a dialog window over its activity.
    /// </summary>
    public class DialogFragment : Fragment
    {
        private StandIn.TransactionCore _shownBy;

        public virtual int Show(FragmentTransaction transaction, string tag)
        {
            transaction.Add(this, tag);
            _shownBy = transaction.Core;
            return transaction.Commit();
        }

        public virtual void Dismiss()
        {
            var manager = Record.Manager;
            if (manager == null)
            {
                return;
            }
            if (_shownBy != null && _shownBy.BackStacked)
            {
                manager.PopBackStack(_shownBy);
            }
            else
            {
                FragmentManager.BeginTransaction().Remove(this).Commit();
            }
            _shownBy = null;
        }
    }

    public enum ProgressDialogStyle
    {
        Spinner = 0,
        Horizontal = 1
    }

    /// <summary>
    /// The modal spinner with its message.
    /// </summary>
    public class ProgressDialog : Java.Lang.Object
    {
        private readonly Activity _owner;

        internal string Message;
        internal bool Cancelable = true;

        public bool Indeterminate { get; set; }

        public ProgressDialog(Context context)
        {
            _owner = context as Activity;
        }

        /// <summary>
        /// The style is ignored. Android draws a horizontal bar for Horizontal, but this dialog
        /// behaves the same for either value.
        /// </summary>
        public void SetProgressStyle(ProgressDialogStyle style)
        {
        }

        public void SetCancelable(bool flag)
        {
            Cancelable = flag;
        }

        public void SetMessage(string message)
        {
            Message = message;
        }

        /// <summary>
        /// No dialog window is made here, unlike Android. The dialog only becomes its activity's
        /// Spinner and replaces any earlier one. It throws if the context given to the constructor
        /// was not an Activity.
        /// </summary>
        public void Show()
        {
            _owner.Spinner = this;
        }

        public void Dismiss()
        {
            if (_owner.Spinner == this)
            {
                _owner.Spinner = null;
            }
        }
    }
}
