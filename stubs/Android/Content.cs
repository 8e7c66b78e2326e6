// Stand-in of Android.Content, Android.Content.PM, Android.OS, Android.Manifest,
// Android.Preferences (imported, nothing called) and Android.Support.V4.Content: contexts, intents, shared preferences kept in
// files in the app's data folder, the device's clipboard and permissions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.Content
{
    public enum FileCreationMode
    {
        Private = 0
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 268435456
    }

    /// <summary>
    /// Access to the app's resources, preferences, services and activities.
    /// </summary>
    public abstract class Context : Java.Lang.Object
    {
        public const string ClipboardService = "clipboard";

        private static readonly Resources SharedResources = new Resources();
        private static readonly AssetManager SharedAssets = new AssetManager();

        public virtual Resources Resources => SharedResources;

        public virtual AssetManager Assets => SharedAssets;

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            // The mode is ignored, and each call reads the file into a new object, so handles
            // opened earlier do not see later commits. Android instead returns one shared instance
            // per name.
            return SharedPreferences.Open(name);
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            // Any name other than clipboard gives null here, where Android returns its other
            // system services. Each call makes a new ClipboardManager over the one device
            // clipboard.
            return name == ClipboardService ? new ClipboardManager() : null;
        }

        public virtual void StartActivity(Intent intent)
        {
            StandIn.Device.StartActivity(null, intent);
        }
    }

    public class ContextWrapper : Context
    {
    }

    /// <summary>
    /// What to start: an activity class, or an action such as ACTION_SEND.
    /// </summary>
    public class Intent : Java.Lang.Object
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        internal Type Component;
        internal Intent Target;
        internal string Action;
        internal readonly Dictionary<string, string> Extras = new Dictionary<string, string>();
        private string _type;
        private ActivityFlags _flags;

        public Intent SetClass(Context packageContext, Type type)
        {
            Component = type;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            // The flags, and the type set below, are stored but nothing reads them, so NewTask
            // changes nothing here.
            _flags |= flags;
            return this;
        }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetType(string type)
        {
            _type = type;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            Extras[name] = value;
            return this;
        }

        internal string GetStringExtra(string name)
        {
            return Extras.TryGetValue(name, out var value) ? value : null;
        }

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent { Action = ActionChooser, Target = target };
            chooser.Extras[ExtraTitle] = title;
            return chooser;
        }
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        bool Commit();
    }

    public interface ISharedPreferences
    {
        IDictionary<string, object> All { get; }
        ISharedPreferencesEditor Edit();
    }

    /// <summary>
    /// Preferences kept per name in a JSON file in the data folder that the host sets.
    /// </summary>
    internal class SharedPreferences : ISharedPreferences
    {
        private sealed class Editor : ISharedPreferencesEditor
        {
            private readonly SharedPreferences _owner;
            private readonly Dictionary<string, string> _changes = new Dictionary<string, string>();

            public Editor(SharedPreferences owner)
            {
                _owner = owner;
            }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                _changes[key] = value;
                return this;
            }

            public bool Commit()
            {
                foreach (var change in _changes)
                {
                    _owner._values[change.Key] = change.Value;
                }
                _changes.Clear();
                Directory.CreateDirectory(Path.GetDirectoryName(_owner._file));
                File.WriteAllText(_owner._file, JsonSerializer.Serialize(_owner._values));
                return true;
            }
        }

        private readonly string _file;
        private readonly Dictionary<string, string> _values;

        private SharedPreferences(string file)
        {
            _file = file;
            _values = File.Exists(file)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file))
                : new Dictionary<string, string>();
        }

        public static SharedPreferences Open(string name)
        {
            return new SharedPreferences(Path.Combine(StandIn.Device.DataDir, "shared_prefs", name + ".json"));
        }

        public IDictionary<string, object> All
        {
            get
            {
                var all = new Dictionary<string, object>();
                foreach (var pair in _values)
                {
                    all[pair.Key] = pair.Value;
                }
                return all;
            }
        }

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }
    }

    public class ClipData : Java.Lang.Object
    {
        internal string Text { get; }

        private ClipData(string text)
        {
            Text = text;
        }

        public static ClipData NewPlainText(string label, string text)
        {
            // The label is dropped, whereas Android keeps it in the clip's description.
            return new ClipData(text);
        }
    }

    /// <summary>
    /// The device's clipboard.
    /// </summary>
    public class ClipboardManager : Java.Lang.Object
    {
        public ClipData PrimaryClip
        {
            get { return StandIn.Device.Clip; }
            set { StandIn.Device.Clip = value; }
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }

    public enum BuildVersionCodes
    {
        M = 23,
        N = 24
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// The stand-in device runs API level 24.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.N;
        }
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
        }
    }
}

namespace Android.Preferences
{
    /// <summary>
    /// The app imports the namespace and calls nothing in it.
    /// </summary>
    internal static class PreferenceManager
    {
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static Permission CheckSelfPermission(Android.Content.Context context, string permission)
        {
            // The context is ignored. A permission counts as granted only after RequestPermissions
            // has asked for it since the device started. Android grants normal permissions at
            // install without a request.
            return StandIn.Device.Granted.Contains(permission) ? Permission.Granted : Permission.Denied;
        }
    }
}
