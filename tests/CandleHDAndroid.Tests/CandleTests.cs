using System.IO;
using System.Linq;
using CandleHDAndroid;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CandleHDAndroid.Tests
{
    public class CandleTests
    {
        public CandleTests()
        {
            Device.DataRoot = Path.Combine(Path.GetTempPath(), "candle-tests");
            Device.Start(typeof(MainActivity));
            Assert.True(Device.WaitFor(() => Device.Log.Contains("ad closed: interstitial ca-app-pub-0000000000000000/0000000000")));
        }

        [Fact]
        public void LaunchShowsTheAdThenTheCandleBurnsAgain()
        {
            var log = Device.TakeLog();
            var shown = log.IndexOf("ad shown: interstitial ca-app-pub-0000000000000000/0000000000");
            Assert.True(log.IndexOf("ad loaded: interstitial ca-app-pub-0000000000000000/0000000000") < shown);
            Assert.Contains("video plays: raw/Loop (looping)", log.Skip(shown));
            Assert.Empty(Device.Crashes);
        }

        [Fact]
        public void TheFlameLoops()
        {
            Assert.Contains("VideoView #VideoView (playing raw/Loop, looping)", Device.Screen());
        }

        [Fact]
        public void TheButtonBlowsOutOnceThenRelights()
        {
            Device.TakeLog();
            Device.Command("tap ClickMeButton");
            Assert.Equal(new[] { "video plays: raw/CandleSlukker (once)" }, Device.TakeLog());
            Device.Command("tap ClickMeButton");
            Assert.Equal(new[] { "video plays: raw/Loop (looping)" }, Device.TakeLog());
        }

        [Fact]
        public void BackInTheAppTheCandleBurnsAndTheButtonBlowsItOut()
        {
            Device.Command("tap ClickMeButton");
            Device.Run(Device.Cover);
            Device.TakeLog();
            Device.Run(Device.Uncover);
            Device.WaitIdle();
            Assert.Equal(new[] { "video plays: raw/Loop (looping)" }, Device.TakeLog());
            Device.Command("tap ClickMeButton");
            Assert.Equal(new[] { "video plays: raw/CandleSlukker (once)" }, Device.TakeLog());
        }
    }
}
