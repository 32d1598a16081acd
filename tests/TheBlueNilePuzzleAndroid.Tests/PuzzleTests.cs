using System;
using System.IO;
using StandIn;
using TheBlueNilePuzzleAndroid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TheBlueNilePuzzleAndroid.Tests
{
    public class PuzzleTests
    {
        public PuzzleTests()
        {
            Device.DataRoot = Path.Combine(Path.GetTempPath(), "puzzle-tests");
            Device.Start(typeof(MainActivity));
        }

        [Fact]
        public void ThePageLoadsFullScreenAboveTheBanner()
        {
            var screen = Device.Screen();
            Assert.Contains("[MainActivity] The Blue Nile Puzzle (no title bar, full screen)", screen);
            Assert.Contains("WebView #webViewPuzzle (page file:///android_asset/puzzle.html, height 1180px)", screen);
            Assert.Contains("ad loaded: banner 320x50 ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX with color_bg=253538 color_link=009B0E color_text=FEC944 color_url=008000", Device.Log);
        }

        [Fact]
        public void ThePagePlaysSoundsUntilItSwitchesThemOff()
        {
            Device.TakeLog();
            Device.Command("js ScriptService.playSwordEffect()");
            Device.Command("js ScriptService.playWinnerEffect()");
            Assert.Equal(new[] { "sound plays: raw/sword (once) at volume 0.07", "sound plays: raw/winner (once) at volume 0.07" }, Device.TakeLog());
            Device.Command("js ScriptService.setSoundEffect(\"false\")");
            Device.Command("js ScriptService.playSwordEffect()");
            Assert.Empty(Device.TakeLog());
            Device.Command("js ScriptService.setSoundEffect(\"True\")");
            Device.Command("js ScriptService.playWinnerEffect()");
            Assert.Equal(new[] { "sound plays: raw/winner (once) at volume 0.07" }, Device.TakeLog());
        }

        [Fact]
        public void AValueOtherThanTrueOrFalseIsRefusedAndTheSwitchStays()
        {
            Device.Command("js ScriptService.setSoundEffect(\"false\")");
            var refused = Assert.Throws<InvalidOperationException>(() => Device.Command("js ScriptService.setSoundEffect(\"on\")"));
            Assert.IsType<FormatException>(refused.InnerException);
            Device.TakeLog();
            Device.Command("js ScriptService.playSwordEffect()");
            Assert.Empty(Device.TakeLog());
            Assert.Empty(Device.Crashes);
            Assert.Equal(typeof(MainActivity), Device.Current.GetType());
        }
    }
}
