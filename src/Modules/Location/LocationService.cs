using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.Locations;
using LorraTec.Extensions;
using Xamarin.Geolocation;

namespace LorraTec.Modules.Location
{
    /// <summary>
    /// Wraps the Geolocator. It serves both a one-time position request and ongoing position
    /// updates.
    /// </summary>
    public class LocationService
    {
        private Geolocator _locator;

        /// <summary>
        /// Вызывается после определения местоположения
        /// </summary>
        public event Action<LatLng> OnPositionReceived;

        /// <summary>
        /// Вызывается, когда местоположение меняется
        /// </summary>
        public event Action<LatLng> OnPositionUpdated;

        /// <summary>
        /// Получение местоположения пользователя
        /// </summary>
        /// <param name="context">Контекст приложения</param>
        public void GetLocation(Context context)
        {
            // The locator is created once per service, so the PositionChanged handler is attached
            // and the updates are started only one time.
            if (_locator == null)
            {
                _locator = new Geolocator(context);
                _locator.PositionChanged += OnPositionChangedHandler;
                _locator.StartListening(minTime: 5000, minDistance: 10);
            }

            // Waits up to 6000 ms. The continuation runs on the calling synchronization context,
            // so it must be started from a thread that has one, such as the UI thread.
            _locator.GetPositionAsync(timeout: 6000).ContinueWith(t =>
            {
                Console.WriteLine("[LocationService::GetPositionAsync] Got location: " + t.Status);
                // Subscribers receive null when the request timed out, failed or was cancelled.
                // They must check for null before using the position.
                OnPositionReceived.SafeInvoke(t.Status == TaskStatus.RanToCompletion ? new LatLng(t.Result.Latitude, t.Result.Longitude) : null);
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Straight-line distance in metres, truncated to an int. For example, 152.9 m becomes 152.
        /// </summary>
        public int GetDistance(LatLng startLatLng, LatLng endLatLng)
        {
            var startLocation = new Android.Locations.Location("start")
            {
                Latitude = startLatLng.Latitude,
                Longitude = startLatLng.Longitude
            };

            var endLocation = new Android.Locations.Location("end")
            {
                Latitude = endLatLng.Latitude,
                Longitude = endLatLng.Longitude
            };

            var distance = startLocation.DistanceTo(endLocation);

            return (int) distance;
        }

        /// <summary>
        /// Вызывается при обновлении координат
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Аргумент события</param>
        private void OnPositionChangedHandler(object sender, PositionEventArgs e)
        {
            // Fires only after GetLocation has created the locator and started its updates.
            OnPositionUpdated.SafeInvoke(new LatLng(e.Position.Latitude, e.Position.Longitude));
        }
    }
}
