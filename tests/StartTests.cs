using LorraTec;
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

            Assert.Equal("MenuActivity", Device.TopActivity.GetType().Name);
        }
    }
}
