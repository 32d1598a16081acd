using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Android.Views;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BarChart.Tests
{
    /// <summary>Drives the app against the build list server, started here on a free port with data written here.</summary>
    public class BarChartTests : IDisposable
    {
        const string Builds = "[builds]\n"
            + "207\tdee\t2014-05-02 10:00\tapk\tzip\tzip\tSay \"hi\"\n"
            + "206\teve\t2014-05-01 09:00\t\tzip\tzip\tNo android build\n"
            + "205\tfay\t2014-04-30 08:00\tapk\n"
            + "204\tgus\t2014-04-29 07:00\tapk\tzip\t\tTouch fix\n"
            + "[older builds]\n"
            + "203\thal\t2014-04-28 06:00\tapk\tzip\tzip\tOld one\n";

        readonly string data = Path.Combine(Path.GetTempPath(), "barchart-tests-data.txt");
        BuildListServer server;

        void Launch(string settings)
        {
            File.WriteAllText(data, "[settings]\n" + settings + "\n" + Builds);
            server = new BuildListServer(data, 0);
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", server.Port);
            Device.DataRoot = Path.Combine(Path.GetTempPath(), "barchart-tests");
            Device.Start(typeof(Activity1));
            Assert.True(Device.WaitFor(() => Device.Current.FindViewById(Resource.Id.loadingText).Visibility == ViewStates.Gone));
        }

        public void Dispose()
        {
            Device.Stop();
            server.Dispose();
        }

        static string[] Rows()
        {
            return Regex.Matches(Device.Screen(), "#revision_number \"(\\w+)\"\\s+TextView #date \"([^\"]*)\"\\s+TextView #author \"(\\w+)\"")
                .Select(m => m.Groups[1].Value + " " + m.Groups[2].Value + " " + m.Groups[3].Value).ToArray();
        }

        void OpenInfo()
        {
            Launch("news");
            Device.Command("tap buttonInfo 0");
            Assert.True(Device.WaitFor(() => Device.Current is InfoActivity && Device.Current.FindViewById(Resource.Id.infoLinkButton).Visibility == ViewStates.Visible));
        }

        [Fact]
        public void ListsTheAndroidBuildsOfTheBuildPageWithABanner()
        {
            Launch("news");
            Assert.Equal(new[] { "207 2014-05-02 10:00 dee", "204 2014-04-29 07:00 gus" }, Rows());
            Assert.Contains("ad loaded: banner 320x50 ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", Device.Log);
            Assert.Empty(Device.Crashes);
        }

        [Fact]
        public void WithNoServerTheListStaysLoadingAndTheAppRuns()
        {
            server = new BuildListServer(data, 0);
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", server.Port);
            server.Dispose();
            Device.DataRoot = Path.Combine(Path.GetTempPath(), "barchart-tests");
            Device.Start(typeof(Activity1));
            System.Threading.Thread.Sleep(1000);
            Assert.Contains("TextView #loadingText \"Loading...\"", Device.Screen());
        }

        [Fact]
        public void ANoadsSettingHidesTheAdArea()
        {
            Launch("news\nnoads");
            Assert.Contains("LinearLayout #linearLayoutAds (gone)", Device.Screen());
            Assert.DoesNotContain(Device.Log, line => line.StartsWith("ad loaded: banner"));
        }

        [Fact]
        public void TheMoreRowLoadsTheFullList()
        {
            Launch("news");
            Device.Command("tap More");
            Assert.True(Device.WaitFor(() => Rows().Length == 3));
            Assert.Equal("203 2014-04-28 06:00 hal", Rows()[2]);
        }

        [Fact]
        public void InfoShowsTheBuildsDetails()
        {
            OpenInfo();
            var screen = Device.Screen();
            Assert.Contains("TextView #infoRevisionText \"207\"", screen);
            Assert.Contains("TextView #infoTimeText \"2014-05-02 10:00\"", screen);
            Assert.Contains("TextView #infoAuthorText \"dee\"", screen);
            Assert.Contains("TextView #infoCommitText \"Say 'hi'\"", screen);
        }

        [Fact]
        public void TheLinkButtonOpensTheBuildsDownload()
        {
            OpenInfo();
            Device.TakeLog();
            Device.Command("tap infoLinkButton");
            Assert.Equal(new[] { "opens link: https://buildbot.example/ppsspp/index.php?m=get&rev=207&platform=android" }, Device.TakeLog());
        }
    }
}
