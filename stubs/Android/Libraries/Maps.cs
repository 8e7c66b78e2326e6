// Stand-in of Google Maps for Android (Android.Gms.Maps, Android.Gms.Maps.Model): the map keeps its
// markers, camera and settings; the screen lists the markers, and a tap on a marker and then on its
// info window raises the map's events. Rendering tiles is the renderer's part and is not done.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Gms.Maps.Model;

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback
    {
        void OnMapReady(GoogleMap googleMap);
    }

    [Register("com/google/android/gms/maps/MapFragment")]
    public class MapFragment : App.Fragment
    {
        private MapView _view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = new MapView(Activity);
            return _view;
        }

        /// <summary>
        /// OnMapReady comes on the main looper.
        /// </summary>
        public void GetMapAsync(IOnMapReadyCallback callback)
        {
            // If this is called before OnCreateView, _view is still null when the posted work
            // runs. The real fragment delivers the map once it has been created.
            StandIn.Looper.Main.Post(() => callback.OnMapReady(_view.Map));
        }
    }

    /// <summary>
    /// The map's view; the screen shows its camera and markers.
    /// </summary>
    public class MapView : FrameLayout
    {
        internal readonly GoogleMap Map = new GoogleMap();

        public MapView(Context context) : base(context)
        {
        }

        internal bool TapMarker(string title)
        {
            var marker = Map.Markers.FirstOrDefault(m => m.Title == title);
            if (marker == null)
            {
                return false;
            }
            Map.Tap(marker);
            return true;
        }

        internal override void DescribeMore(List<string> lines, string indent)
        {
            var camera = Map.CameraPosition;
            if (camera != null)
            {
                lines.Add(indent + "camera " + camera.Target + " zoom " + camera.Zoom.ToString(CultureInfo.InvariantCulture));
            }
            foreach (var marker in Map.Markers)
            {
                lines.Add(indent + "marker \"" + marker.Title + "\" \"" + marker.Snippet + "\" " + marker.Position + (marker.Icon == null ? "" : " icon=" + marker.Icon.Name) + (marker.IsInfoWindowShown ? " (info window)" : ""));
            }
        }
    }

    public class UiSettings : Java.Lang.Object
    {
        public bool ZoomControlsEnabled { get; set; }
        public bool CompassEnabled { get; set; }
    }

    public class CameraUpdate : Java.Lang.Object
    {
        internal CameraPosition Position;
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewCameraPosition(CameraPosition cameraPosition)
        {
            return new CameraUpdate { Position = cameraPosition };
        }
    }

    public class GoogleMap : Java.Lang.Object
    {
        public class MarkerClickEventArgs : EventArgs
        {
            public MarkerClickEventArgs(bool handled, Marker marker)
            {
                Handled = handled;
                Marker = marker;
            }

            public bool Handled { get; set; }
            public Marker Marker { get; }
        }

        public class InfoWindowClickEventArgs : EventArgs
        {
            public InfoWindowClickEventArgs(Marker marker)
            {
                Marker = marker;
            }

            public Marker Marker { get; }
        }

        internal readonly List<Marker> Markers = new List<Marker>();

        public UiSettings UiSettings { get; } = new UiSettings();
        public CameraPosition CameraPosition { get; private set; }

        public event EventHandler<MarkerClickEventArgs> MarkerClick;
        public event EventHandler<InfoWindowClickEventArgs> InfoWindowClick;

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker(options);
            Markers.Add(marker);
            return marker;
        }

        public void Clear()
        {
            Markers.Clear();
        }

        public void MoveCamera(CameraUpdate update)
        {
            CameraPosition = update.Position;
        }

        /// <summary>
        /// A tap on the marker (by default it shows its info window), then on its info window.
        /// </summary>
        internal void Tap(Marker marker)
        {
            var args = new MarkerClickEventArgs(true, marker);
            if (MarkerClick != null)
            {
                MarkerClick(this, args);
            }
            if (MarkerClick == null || !args.Handled)
            {
                // Unlike Google Maps, the default here leaves the camera where it is, and other
                // markers' info windows stay shown; on a device only one is open at a time.
                marker.ShowInfoWindow();
            }
            if (marker.IsInfoWindowShown)
            {
                InfoWindowClick?.Invoke(this, new InfoWindowClickEventArgs(marker));
            }
        }
    }
}

namespace Android.Gms.Maps.Model
{
    public class LatLng : Java.Lang.Object
    {
        public readonly double Latitude;
        public readonly double Longitude;

        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public override string ToString()
        {
            return "(" + Latitude.ToString(CultureInfo.InvariantCulture) + "," + Longitude.ToString(CultureInfo.InvariantCulture) + ")";
        }
    }

    public class BitmapDescriptor : Java.Lang.Object
    {
        internal string Name;
    }

    public static class BitmapDescriptorFactory
    {
        /// <summary>
        /// The drawable must exist.
        /// </summary>
        public static BitmapDescriptor FromResource(int resourceId)
        {
            StandIn.ResourceTable.FileOf(resourceId, "Drawable");
            return new BitmapDescriptor { Name = StandIn.ResourceTable.NameOf(resourceId) };
        }
    }

    public class MarkerOptions : Java.Lang.Object
    {
        internal LatLng Position;
        internal string Title;
        internal string Snippet;
        internal BitmapDescriptor Icon;
        internal bool IsDraggable;

        public MarkerOptions SetPosition(LatLng position)
        {
            Position = position;
            return this;
        }

        public MarkerOptions SetTitle(string title)
        {
            Title = title;
            return this;
        }

        public MarkerOptions SetSnippet(string snippet)
        {
            Snippet = snippet;
            return this;
        }

        public MarkerOptions SetIcon(BitmapDescriptor icon)
        {
            Icon = icon;
            return this;
        }

        public MarkerOptions Draggable(bool draggable)
        {
            IsDraggable = draggable;
            return this;
        }
    }

    public class Marker : Java.Lang.Object
    {
        /// <summary>
        /// Draggable is dropped here; the marker keeps only its position, title, snippet and icon.
        /// </summary>
        internal Marker(MarkerOptions options)
        {
            Position = options.Position;
            Title = options.Title;
            Snippet = options.Snippet;
            Icon = options.Icon;
        }

        public LatLng Position { get; }
        public string Title { get; }
        public string Snippet { get; }
        internal BitmapDescriptor Icon { get; }
        public bool IsInfoWindowShown { get; private set; }

        public void ShowInfoWindow()
        {
            IsInfoWindowShown = true;
        }
    }

    public class CameraPosition : Java.Lang.Object
    {
        public LatLng Target { get; private set; }
        public float Zoom { get; private set; }
        public float Tilt { get; private set; }

        public static Builder InvokeBuilder()
        {
            return new Builder();
        }

        public class Builder : Java.Lang.Object
        {
            private readonly CameraPosition _position = new CameraPosition();

            public Builder Target(LatLng location)
            {
                _position.Target = location;
                return this;
            }

            public Builder Zoom(float zoom)
            {
                _position.Zoom = zoom;
                return this;
            }

            public Builder Tilt(float tilt)
            {
                _position.Tilt = tilt;
                return this;
            }

            public CameraPosition Build()
            {
                return new CameraPosition { Target = _position.Target, Zoom = _position.Zoom, Tilt = _position.Tilt };
            }
        }
    }
}
