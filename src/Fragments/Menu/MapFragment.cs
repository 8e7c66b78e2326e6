/*
 * Shows the user and the known bars as markers on a map, and reports the title of a marker whose
 * info window is tapped. OnStart asks the embedded map fragment for its map asynchronously. A
 * Setup call that comes before the map arrives only sets a pending flag, and OnMapReady runs Setup
 * then. A marker tap opens its info window, and a tap on that window raises OnPlaceClicked with
 * the marker title.
 */
using System;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Locations;
using LorraTec.Adapters.Data;
using LorraTec.Extensions;
using LorraTec.Modules;

namespace LorraTec.Fragments.Menu
{
    public class MapFragment : ExtendedFragment, IOnMapReadyCallback
    {
        public Action<string> OnPlaceClicked;

        private GoogleMap _map;
        /// <summary>
        /// Set by Setup while _map is null, and read by OnMapReady to run Setup once the map
        /// exists.
        /// </summary>
        private bool _setupPending;

        public override void OnStart()
        {
            base.OnStart();
            SetupMap();
        }

        private void SetupMap()
        {
            // Once OnMapReady has stored the map, later starts skip the request.
            if (_map == null)
            {
                Activity.FragmentManager.FindFragmentById<global::Android.Gms.Maps.MapFragment>(Resource.Id.map).GetMapAsync(this);
            }
        }

        public void OnMapReady(GoogleMap googleMap)
        {
            _map = googleMap;
            _map.MarkerClick += OnMarkerClickHandler;
            _map.InfoWindowClick += OnPlaceClickedHandler;
            if (_setupPending)
            {
                Setup();
            }
        }

        /// <summary>
        /// Called before OnMapReady, it waits for the map and runs from there. Without a known user
        /// location the camera centres on a fixed fallback coordinate. Each call puts the markers
        /// on a cleared map.
        /// </summary>
        public void Setup()
        {
            // Recomputed on each call, so a call made after the map exists clears the flag.
            _setupPending = _map == null;
            if (_setupPending)
            {
                return;
            }
            // Clearing first keeps a repeated Setup from stacking duplicate markers.
            _map.Clear();
            var location = AppController.Instance.DataManager.UserLocation ?? new LatLng(55.752172, 37.617460);
            CameraPosition.Builder builder = CameraPosition.InvokeBuilder();
            builder.Target(location);
            builder.Zoom(15);
            builder.Tilt(0);

            var cameraUpdate = CameraUpdateFactory.NewCameraPosition(builder.Build());
            _map.MoveCamera(cameraUpdate);

            var myMarker = new MarkerOptions();
            myMarker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.pinMe));
            myMarker.SetPosition(location);
            myMarker.SetTitle("Это Я!");
            myMarker.SetSnippet("Вы здесь.");
            myMarker.Draggable(false);
            _map.AddMarker(myMarker);
            _map.UiSettings.ZoomControlsEnabled = true;
            _map.UiSettings.CompassEnabled = true;

            // Each bar marker carries the bar title, which MenuMainFragment later matches back to
            // an item; the snippet is the address.
            foreach (var bar in AppController.Instance.DataManager.BarItems)
            {
                var current = new LatLng(bar.Latitude, bar.Longitude);
                var markerOptions = new MarkerOptions();
                markerOptions.SetPosition(current);
                markerOptions.SetTitle(bar.Title);
                markerOptions.SetSnippet(bar.Address);
                markerOptions.Draggable(false);
                _map.AddMarker(markerOptions);
            }
        }

        private void OnPlaceClickedHandler(object sender, GoogleMap.InfoWindowClickEventArgs e)
        {
            // Only the title leaves the map, so the receiver has to find the bar by title.
            OnPlaceClicked.SafeInvoke(e.Marker.Title);
        }

        private void OnMarkerClickHandler(object sender, GoogleMap.MarkerClickEventArgs e)
        {
            e.Marker.ShowInfoWindow();
        }

        public override void ResetFragment()
        {
          
            base.ResetFragment();
        }
    }
}
