// Stand-in of the phone itself: the host starts the app's launcher activity on it, the screen
// prints as text and input comes as lines (tap, type, row, swipe, touch, hold, release, marker,
// network on/off, back, home, wait, screen).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace StandIn
{
    /// <summary>
    /// The device: its activities, dialogs, toasts, clipboard, permissions, network and position.
    /// </summary>
    public static partial class Device
    {
        private static readonly List<Activity> Activities = new List<Activity>();
        private static readonly List<(string Text, object Token)> Toasts = new List<(string, object)>();
        private static Intent _chooser;
        private static StringWriter _output;

        internal static readonly HashSet<string> Granted = new HashSet<string>();
        internal static ClipData Clip;
        internal static Application Application;

        /// <summary>
        /// Where the screen, reports and log lines are printed.
        /// </summary>
        public static TextWriter Out { get; set; } = Console.Out;

        /// <summary>
        /// The app's data folder, where its preferences are kept.
        /// </summary>
        public static string DataDir { get; private set; }

        public static string ClipboardText => Clip?.Text;

        public static Activity TopActivity => Activities.LastOrDefault(a => !a.IsFinishing) ?? Activities.LastOrDefault();

        /// <summary>
        /// Starts the app's launcher activity on a device whose data folder is dataDir, and lets
        /// its start finish.
        /// </summary>
        public static void Start(Assembly app, string dataDir)
        {
            Looper.Main = new Looper();
            Activities.Clear();
            Toasts.Clear();
            Granted.Clear();
            _chooser = null;
            Clip = null;
            ResetLibraries();
            DataDir = dataDir;
            Directory.CreateDirectory(dataDir);
            ResourceTable.Load(app);
            // A plain Application is made here. Android creates the app's own Application subclass
            // when it declares one, so such a subclass never runs here.
            Application = new Application();
            var launcher = app.GetTypes().FirstOrDefault(t => !t.IsAbstract && typeof(Activity).IsAssignableFrom(t)
                && t.GetCustomAttribute<ActivityAttribute>(false)?.MainLauncher == true)
                ?? throw new InvalidOperationException("The app has no launcher activity");
            Looper.Main.Post(() => Launch(launcher));
            Looper.Main.Settle();
        }

        public static void Log(string line)
        {
            Out.WriteLine(line);
            _output?.WriteLine(line);
        }

        internal static void StartActivity(Activity from, Intent intent)
        {
            if (intent.Component != null)
            {
                Looper.Main.Post(() => Launch(intent.Component));
            }
            else if (intent.Action == Intent.ActionChooser || intent.Action == Intent.ActionSend)
            {
                // A bare ACTION_SEND intent is kept as the chooser too, where Android may open its
                // resolver or a default app directly. Nothing is launched here in either case.
                _chooser = intent;
            }
            else
            {
                throw new Java.Lang.RuntimeException("No Activity found to handle " + intent.Action);
            }
        }

        private static void Launch(Type type)
        {
            var activity = (Activity)Activator.CreateInstance(type);
            Activities.Add(activity);
            activity.PerformLaunch();
            Log(Screen());
        }

        internal static void Destroy(Activity activity)
        {
            if (Activities.Remove(activity))
            {
                activity.PerformDestroy();
            }
        }

        internal static void ShowToast(string text, int durationMs)
        {
            // Toasts here show together, each for its own time from the moment it is made. Android
            // queues them and shows one after another.
            var entry = (text, new object());
            Toasts.Add(entry);
            Looper.Main.Post(() => Toasts.Remove(entry), durationMs, false);
        }

        private static IEnumerable<Window> Windows(Activity activity)
        {
            return activity == null ? Enumerable.Empty<Window>() : new[] { activity.Window }.Concat(activity.Dialogs);
        }

        /// <summary>
        /// The screen as text: the top activity, then every shown view in tree order, then
        /// dialogs, the spinner, toasts and a share chooser.
        /// </summary>
        public static string Screen()
        {
            var lines = new List<string>();
            var top = TopActivity;
            lines.Add("== " + (top == null ? "(no activity: the app is closed)" : top.GetType().Name));
            foreach (var window in Windows(top))
            {
                if (window.Title != null)
                {
                    lines.Add("-- dialog " + window.Title);
                }
                Print(window.Decor, "", lines);
            }
            if (top?.Spinner != null)
            {
                lines.Add("-- spinner \"" + top.Spinner.Message + "\"");
            }
            lines.AddRange(Toasts.Select(t => "-- toast \"" + t.Text + "\""));
            if (_chooser != null)
            {
                lines.Add("-- chooser \"" + _chooser.GetStringExtra(Intent.ExtraTitle) + "\": \"" + _chooser.Target?.GetStringExtra(Intent.ExtraText) + "\"");
            }
            return string.Join(Environment.NewLine, lines);
        }

        private static void Print(View view, string indent, List<string> lines)
        {
            if (!view.IsShown)
            {
                return;
            }
            lines.Add(indent + (ResourceTable.NameOf(view.Id) ?? "-") + " " + view.GetType().Name + view.Describe());
            view.DescribeMore(lines, indent + "  ");
            if (view is ViewGroup group)
            {
                for (var i = 0; i < group.ChildCount; i++)
                {
                    if (view is ListView)
                    {
                        lines.Add(indent + "  row " + i + ":");
                    }
                    Print(group.GetChildAt(i), indent + "  ", lines);
                }
            }
        }

        /// <summary>
        /// The shown views of a tree, in tree order.
        /// </summary>
        private static IEnumerable<View> Shown(View view)
        {
            if (!view.IsShown)
            {
                return Enumerable.Empty<View>();
            }
            var children = view is ViewGroup group ? group.Children.SelectMany(Shown) : Enumerable.Empty<View>();
            return new[] { view }.Concat(children);
        }

        /// <summary>
        /// The topmost shown view with that id name: dialogs first, then the activity's window.
        /// </summary>
        private static View FindShown(string idName)
        {
            int id;
            try
            {
                id = ResourceTable.IdOf("@id/" + idName);
            }
            catch (Android.Content.Res.Resources.NotFoundException)
            {
                return null;
            }
            return Windows(TopActivity).Reverse().Select(w => Shown(w.Decor).LastOrDefault(v => v.Id == id)).FirstOrDefault(v => v != null);
        }

        /// <summary>
        /// Runs one input line, lets the work it set off finish, and returns what it printed.
        /// </summary>
        public static string Run(string line)
        {
            _output = new StringWriter();
            try
            {
                Looper.Main.RunOnMain(() => Perform(line.Trim()));
                Looper.Main.Settle();
                return _output.ToString();
            }
            finally
            {
                _output = null;
            }
        }

        private static void Report(string text)
        {
            Log("! " + text);
        }

        private static void Perform(string line)
        {
            var parts = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            var command = parts.Length > 0 ? parts[0] : "";
            var argument = parts.Length > 1 ? parts[1] : null;
            switch (command)
            {
                case "":
                    return;
                case "screen":
                    Log(Screen());
                    return;
                case "back":
                    Back();
                    return;
                case "home":
                    // Home stops the top activity and starts it again at once, as if the user came
                    // straight back. Only the top activity goes through this.
                    TopActivity?.PerformRestart();
                    return;
                case "wait":
                    Looper.Main.Pump(int.TryParse(argument, out var ms) ? ms : 0);
                    return;
                case "marker":
                    var title = line.Substring(line.IndexOf(' ') + 1);
                    if (!Windows(TopActivity).SelectMany(w => Shown(w.Decor)).OfType<Android.Gms.Maps.MapView>().Any(map => map.TapMarker(title)))
                    {
                        Report("no marker \"" + title + "\" on a shown map");
                    }
                    return;
                case "network" when argument == "on" || argument == "off":
                    Connected = argument == "on";
                    return;
                case "tap":
                case "type":
                case "row":
                case "swipe":
                case "touch":
                case "hold":
                case "release":
                    break;
                default:
                    Report("unknown input: " + line);
                    return;
            }
            var view = argument == null ? null : FindShown(argument);
            if (view == null)
            {
                Report("no shown view with id " + argument);
                return;
            }
            var rest = parts.Length > 2 ? parts[2] : "";
            switch (command)
            {
                case "tap":
                    if (!view.PerformClick())
                    {
                        Report(argument + " does not respond to a tap");
                    }
                    break;
                case "type":
                    if (view is EditText edit)
                    {
                        edit.Text = rest;
                    }
                    else
                    {
                        Report(argument + " is not an input field");
                    }
                    break;
                case "row":
                    if (!(view is ListView list) || !int.TryParse(rest, out var row) || !list.PerformItemClick(row))
                    {
                        Report(argument + " has no row " + rest);
                    }
                    break;
                case "swipe":
                    if (!(view is Android.Support.V4.View.ViewPager pager) || !int.TryParse(rest, out var page) || !pager.SwipeTo(page))
                    {
                        Report(argument + " does not swipe to page " + rest);
                    }
                    break;
                case "touch":
                    Touch(view, MotionEventActions.Down);
                    Touch(view, MotionEventActions.Up);
                    break;
                case "hold":
                    Touch(view, MotionEventActions.Down);
                    break;
                case "release":
                    Touch(view, MotionEventActions.Up);
                    break;
            }
        }

        private static void Touch(View view, MotionEventActions action)
        {
            view.DispatchTouchEvent(new MotionEvent(action, view.Width / 2f, view.Height / 2f));
        }

        /// <summary>
        /// Back closes the chooser, then a dialog, and is ignored by a spinner that cannot be
        /// cancelled; otherwise the top activity gets OnBackPressed.
        /// </summary>
        private static void Back()
        {
            var top = TopActivity;
            if (_chooser != null)
            {
                _chooser = null;
                return;
            }
            if (top == null)
            {
                return;
            }
            var dialog = top.Dialogs.LastOrDefault();
            // Android cancels a dialog on Back, which also gives the fragment its cancel callback;
            // here only Dismiss runs. A dialog with no DialogFragment behind it stays open while
            // Back is still consumed.
            if (dialog != null)
            {
                (top.AppFragments.FindByDialog(dialog) as DialogFragment)?.Dismiss();
                return;
            }
            if (top.Spinner != null)
            {
                if (top.Spinner.Cancelable)
                {
                    top.Spinner.Dismiss();
                }
                return;
            }
            top.OnBackPressed();
        }
    }
}
