// Stand-ins of the small libraries the app calls: Picasso (Square.Picasso: the URL becomes the image
// view's source; downloading is the renderer's part), Xamarin.Geolocation (the position the host
// sets), Connectivity.Plugin (the device's network state), and the analytics and push SDKs
// (Com.OneSignal, Com.Yandex.Metrica, YandexMetricaAndroid, YandexMetricaPCL, Flurry.Analytics),
// whose events are recorded in order and printed as log lines.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Widget;

namespace StandIn
{
    public static partial class Device
    {
        private static readonly List<Xamarin.Geolocation.Geolocator> Locators = new List<Xamarin.Geolocation.Geolocator>();

        /// <summary>
        /// The network state: on, unless the host, a test or an input line switches it off.
        /// </summary>
        public static bool Connected { get; set; } = true;

        /// <summary>
        /// The device's position, or null where it has none.
        /// </summary>
        public static Xamarin.Geolocation.Position Position { get; private set; }

        /// <summary>
        /// The analytics events, in order, with their parameters.
        /// </summary>
        public static List<string> AnalyticsEvents { get; } = new List<string>();

        /// <summary>
        /// Moves the device; the app's locators that listen raise PositionChanged.
        /// </summary>
        public static void SetPosition(double latitude, double longitude)
        {
            Position = new Xamarin.Geolocation.Position { Latitude = latitude, Longitude = longitude };
            foreach (var locator in Locators.ToList())
            {
                Looper.Main.Post(() => locator.RaisePositionChanged(Position));
            }
        }

        internal static void AddLocator(Xamarin.Geolocation.Geolocator locator)
        {
            Locators.Add(locator);
        }

        internal static void Record(string sdk, string name, IDictionary<string, string> parameters = null)
        {
            var line = sdk + ": " + name + (parameters == null ? "" : " {" + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)) + "}");
            AnalyticsEvents.Add(line);
            Log("[analytics] " + line);
        }

        /// <summary>
        /// A new start keeps the device's network, position and store as the host set them.
        /// </summary>
        private static void ResetLibraries()
        {
            Locators.Clear();
            AnalyticsEvents.Clear();
        }

        public static void ClearPosition()
        {
            Position = null;
        }
    }
}

namespace Square.Picasso
{
    public class Picasso : Java.Lang.Object
    {
        public static Picasso With(Context context)
        {
            return new Picasso();
        }

        public RequestCreator Load(string path)
        {
            return new RequestCreator(path);
        }
    }

    public class RequestCreator : Java.Lang.Object
    {
        private readonly string _path;

        internal RequestCreator(string path)
        {
            _path = path;
        }

        public void Into(ImageView target)
        {
            target.Image = _path;
            target.Invalidate();
        }
    }
}

namespace Xamarin.Geolocation
{
    public class Position
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class PositionEventArgs : EventArgs
    {
        public PositionEventArgs(Position position)
        {
            Position = position;
        }

        public Position Position { get; }
    }

    public class Geolocator
    {
        private bool _listening;

        public event EventHandler<PositionEventArgs> PositionChanged;

        public Geolocator(Context context)
        {
            StandIn.Device.AddLocator(this);
        }

        /// <summary>
        /// From here on a move of the device raises PositionChanged.
        /// </summary>
        public void StartListening(int minTime, double minDistance)
        {
            _listening = true;
        }

        internal void RaisePositionChanged(Position position)
        {
            if (_listening)
            {
                PositionChanged?.Invoke(this, new PositionEventArgs(position));
            }
        }

        /// <summary>
        /// The device's position; with none, the task is cancelled when the timeout is up.
        /// </summary>
        public Task<Position> GetPositionAsync(int timeout)
        {
            var source = new TaskCompletionSource<Position>();
            var position = StandIn.Device.Position;
            if (position != null)
            {
                StandIn.Looper.Main.Post(() => source.TrySetResult(new Position { Latitude = position.Latitude, Longitude = position.Longitude }));
            }
            else
            {
                StandIn.Looper.Main.Post(() => source.TrySetCanceled(), timeout);
            }
            return source.Task;
        }
    }
}

namespace Connectivity.Plugin
{
    public class Connectivity
    {
        public bool IsConnected => StandIn.Device.Connected;
    }

    public static class CrossConnectivity
    {
        public static Connectivity Current { get; } = new Connectivity();
    }
}

namespace Com.OneSignal
{
    public class OneSignal
    {
        public class Builder
        {
            private readonly string _appId;

            internal Builder(string appId)
            {
                _appId = appId;
            }

            public void EndInit()
            {
                StandIn.Device.Record("OneSignal", "Init " + _appId);
            }
        }

        public static OneSignal Current { get; } = new OneSignal();

        public Builder StartInit(string appId)
        {
            return new Builder(appId);
        }
    }
}

namespace Com.Yandex.Metrica
{
    public static class YandexMetrica
    {
        public static void EnableActivityAutoTracking(Application application)
        {
            StandIn.Device.Record("YandexMetrica", "EnableActivityAutoTracking");
        }
    }
}

namespace YandexMetricaAndroid
{
    public class YandexMetricaImplementation
    {
        public static void Activate(Context context, string apiKey, Application application)
        {
            StandIn.Device.Record("YandexMetrica", "Activate " + apiKey);
        }
    }
}

namespace YandexMetricaPCL
{
    public class YandexMetrica
    {
        public static YandexMetrica Implementation { get; } = new YandexMetrica();

        public void ReportEvent(string message)
        {
            StandIn.Device.Record("YandexMetrica", message);
        }

        public void ReportEvent(string message, IDictionary<string, string> parameters)
        {
            StandIn.Device.Record("YandexMetrica", message, parameters);
        }
    }
}

namespace Flurry.Analytics
{
    public static class FlurryAgent
    {
        public static void Init(Context context, string apiKey)
        {
            StandIn.Device.Record("Flurry", "Init " + apiKey);
        }

        public static void SetReportLocation(bool reportLocation)
        {
        }

        public static void SetLogEnabled(bool logEnabled)
        {
        }

        public static void LogEvent(string eventId)
        {
            StandIn.Device.Record("Flurry", eventId);
        }

        public static void LogEvent(string eventId, IDictionary<string, string> parameters)
        {
            StandIn.Device.Record("Flurry", eventId, parameters);
        }

        public static void LogEvent(string eventId, IDictionary<string, string> parameters, bool timed)
        {
            StandIn.Device.Record("Flurry", eventId + (timed ? " (timed)" : ""), parameters);
        }

        public static void EndTimedEvent(string eventId)
        {
            StandIn.Device.Record("Flurry", "End " + eventId);
        }
    }
}

namespace AuditApp.Android
{
    /// <summary>
    /// The resource ids of the feedback library, set from the app's Resource class.
    /// </summary>
    public partial class Resource
    {
        public partial class Id
        {
            public static int intercept_suggestion_comment;
            public static int intercept_suggestion_done;
            public static int intercept_suggestion_header;
            public static int intercept_suggestion_id;
        }

        public partial class Layout
        {
            public static int intercept_suggestion_layout;
        }

        public partial class String
        {
            public static int library_name;
        }

        public partial class Style
        {
            public static int intercept_suggestion_background;
            public static int intercept_suggestion_commentstyle;
            public static int intercept_suggestion_donebuttonstyle;
            public static int intercept_suggestion_headerstyle;
            public static int intercept_suggestion_idstyle;
        }
    }
}
