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
    }
}
