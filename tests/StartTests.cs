/*
 * Checks both ways a start can end: without a saved login the launcher hands over to MainActivity,
 * and with one it signs in and opens the menu. The location subscriber is attached after start, so
 * only the later move to 55.76 is recorded.
 */
using Android.Gms.Maps.Model;
using LorraTec;
using LorraTec.Modules;
using StandIn;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartWithoutSavedLoginGoesFromLauncherToMainActivity()
        {
            var output = Phone.Start();

            Assert.IsType<MainActivity>(Device.TopActivity);
            Assert.True(output.IndexOf("== LauncherActivity") < output.IndexOf("== MainActivity"), output);
        }

        [Fact]
        public void StartWithSavedLoginSignsInAndOpensTheMenu()
        {
            Phone.StartSignedIn(() => Device.SetPosition(55.75, 37.62));
            LatLng moved = null;
            AppController.Instance.Locations.OnPositionUpdated += p => moved = p;
            Phone.OnMain(() => Device.SetPosition(55.76, 37.63));

            Assert.Equal("MenuActivity", Device.TopActivity.GetType().Name);
            Assert.Equal(55.76, moved.Latitude);
        }
    }
}
