using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Android.Widget;
using MagnuM.Core;
using MagnuM.UI.Droid;
using SQLite;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MagnuM.Tests
{
    /// <summary>
    /// The jobs M1-M10 as a person does them on the device, from CarsView, against the relay stand-in
    /// run here on a free port that the app's server setting points at. Each relay car keeps its own
    /// state, so each test that changes one has a car of its own.
    /// </summary>
    public class MagnuMTests
    {
        private static readonly StringWriter RelayText = new StringWriter();
        private static readonly TextWriter RelayOut = TextWriter.Synchronized(RelayText);
        private static readonly int Port;

        static MagnuMTests()
        {
            Port = FreePort();
            Console.SetOut(RelayOut);
            var args = new[] { Port.ToString(), "1001:S3cret:1234", "1002:S3cret:1234", "1003:S3cret:1234",
                "MODEL=M8", "BALANCE=120.5", "GPS=48.5136325,34.5959727", "PANIC=0F01020381828384858604050102030405" };
            new Thread(() => Relay.Run(args)) { IsBackground = true }.Start();
            Thread.Sleep(500);
        }

        /// <summary>A port that nothing listens on now.</summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public MagnuMTests()
        {
            Device.DataRoot = Path.Combine(Path.GetTempPath(), "magnum-tests", Guid.NewGuid().ToString("N"));
            Constants.MagnuM8_Server = "localhost";
            Constants.MagnuM8_Port = Port;
            lock (Device.Crashes)
                Device.Crashes.Clear();
        }

        /// <summary>What the relay printed, read under the lock its writes take.</summary>
        private static string RelayLog()
        {
            lock (RelayOut)
                return RelayText.ToString();
        }

        private static void Do(params string[] commands)
        {
            foreach (var command in commands)
                Device.Command(command);
        }

        private static bool Shows(string text)
        {
            return Device.WaitFor(() => Device.Screen().Contains(text));
        }

        private static string Top
        {
            get
            {
                string name = null;
                Device.Run(() => name = Device.Current.GetType().Name);
                return name;
            }
        }

        private static string[] Cars()
        {
            string[] rows = null;
            Device.Run(() =>
            {
                var list = (ListView)Device.Find("carsListView");
                rows = Enumerable.Range(0, list.ChildCount).Select(i => ((TextView)list.GetChildAt(i)).Text).ToArray();
            });
            return rows;
        }

        private static void AddCar(string name, string imei)
        {
            Do("tap AddBtn", "type carNameEdit " + name, "type carIMEIEdit " + imei, "type carSecretKeyEdit S3cret", "tap saveBtn");
        }

        private static void Connect(string imei)
        {
            Device.Start(typeof(CarsView));
            AddCar("Mine", imei);
            Do("item carsListView 0", "tap 1", "tap 2", "tap 3", "tap 4");
            Assert.True(Device.WaitFor(() => Device.Current.GetType() == typeof(ManipulationNavigationView)));
            Assert.True(Shows("TextView \"M8\""));
        }

        [Fact]
        public void CarsAreAddedEditedMovedAndDeletedAndKeptAfterARestart()
        {
            Device.Start(typeof(CarsView));
            AddCar("First", "1");
            AddCar("Second", "2");
            Do("item carsListView 0 long", "menu Move down");
            Assert.Equal(new[] { "Second", "First" }, Cars());

            Device.Start(typeof(CarsView));
            Assert.Equal(new[] { "Second", "First" }, Cars());
            Do("item carsListView 1 long", "menu Detail", "type carNameEdit Renamed", "tap saveBtn");
            Do("item carsListView 0 long", "menu Delete");
            Assert.Equal(new[] { "Renamed" }, Cars());

            Device.Start(typeof(CarsView));
            Assert.Equal(new[] { "Renamed" }, Cars());
            Assert.Empty(Device.Crashes);
        }

        [Fact]
        public void TheOldDatabasesCarsAreImportedOnTheFirstRun()
        {
            var folder = Path.Combine(Device.DataRoot, "MagnuM", "databases");
            Directory.CreateDirectory(folder);
            using (var db = new SQLiteConnection(Path.Combine(folder, "MagnuMdb")))
            {
                db.Execute("create table cars(_id integer primary key autoincrement, name text, imei text, number text, secret text, image integer)");
                db.Execute("insert into cars(name, imei, number, secret, image) values (?, ?, ?, ?, ?)", "Old car", "1001", "", "S3cret", 0);
                db.Execute("PRAGMA user_version = 1");
            }

            Device.Start(typeof(CarsView));
            Assert.Equal(new[] { "Old car" }, Cars());
            Device.Start(typeof(CarsView));
            Assert.Equal(new[] { "Old car" }, Cars());
            using (var db = new SQLiteConnection(Path.Combine(folder, "MagnuMdb")))
                Assert.Equal(0, db.ExecuteScalar<int>("select count(*) from cars"));
        }

        [Fact]
        public void AWrongPersonalCodeIsRefusedAndTheRightOneOpensTheDashboard()
        {
            Device.Start(typeof(CarsView));
            AddCar("Mine", "1001");
            Do("item carsListView 0");
            Assert.Equal("EnterPersonalCodeView", Top);
            Device.TakeLog();
            Do("tap 9", "tap 9", "tap 9", "tap 9");
            Assert.True(Device.WaitFor(() => Device.Log.Contains("toast: Wrong personal code")));
            Assert.Equal("CarsView", Top);

            Do("item carsListView 0", "tap 1", "tap 2", "tap 3", "tap 4");
            Assert.True(Device.WaitFor(() => Device.Current.GetType() == typeof(ManipulationNavigationView)));
            Assert.True(Shows("TextView \"Balance: 120.5\""));
            Assert.Contains("TextView \"Control\"", Device.Screen());
            Assert.Empty(Device.Crashes);
        }

        [Fact]
        public void AConnectionErrorClosesTheConnectingAnimation()
        {
            Constants.MagnuM8_Port = FreePort();
            Device.Start(typeof(CarsView));
            AddCar("Mine", "1001");
            Device.TakeLog();
            Do("item carsListView 0", "tap 1", "tap 2", "tap 3", "tap 4");
            Assert.True(Device.WaitFor(() => Device.Log.Contains("toast: No connection to the server") && Device.Current.GetType() == typeof(CarsView)));
            Assert.True(Shows("RelativeLayout #connectLayout (invisible)"));
        }

        [Fact]
        public void TheDemoCarConnectsWithoutTheNetwork()
        {
            Device.Start(typeof(CarsView));
            Do("tap DemoBtn");
            Assert.True(Device.WaitFor(() => Device.Current.GetType() == typeof(ManipulationNavigationView)));
            Assert.True(Shows("TextView \"Demo\""));
            Assert.Matches("TextView \"Balance: [0-9.]+\"", Device.Screen());
        }

        [Fact]
        public void DashboardCommandsReachTheCarAndTheTrunkAsksFirst()
        {
            Connect("1002");
            Do("tap Force");
            Assert.True(Shows("ImageButton (picture Unforce)"));
            Do("tap OpenTrunk");
            Assert.Contains("<dialog> Open the trunk?", Device.Screen());
            Assert.DoesNotContain("1002 CMD=12", RelayLog());
            Do("dialog Yes");
            Assert.True(Shows("(picture indicator_trunk_active_"));
            Assert.Contains("1002 CMD=12", RelayLog());
            Do("tap Unforce");
            Assert.True(Shows("ImageButton (picture Force)"));
            Assert.Empty(Device.Crashes);
        }

        [Fact]
        public void TheMapMarksTheCarAndAsksForItsCoordinates()
        {
            Connect("1001");
            Do("tap Map");
            Assert.True(Shows("marker m0 \"Mine\" at 48.5136325,34.5959727"));
            Assert.Contains("camera at 48.5136325,34.5959727 zoom 14", Device.Screen());
            Do("tap settings", "menu Coordinates by GPS");
            Assert.True(Device.WaitFor(() => RelayLog().Contains("1001 CMD=24 -> GPS:48.5136325,34.5959727")));
            Assert.True(Shows("marker m0 \"Mine\" at 48.5136325,34.5959727"));
        }

        [Fact]
        public void TheHistoryListsTheAlarmEvents()
        {
            Connect("1001");
            Do("tap History");
            Assert.True(Shows("TextView #historyItemType \"Kick\""));
            var screen = Device.Screen();
            Assert.Contains("TextView #historyItemType \"Hood opened\"", screen);
            Assert.Contains("ImageView #historyImgView (picture AkumOff)", screen);
            Assert.Contains("TextView #historyEmptyLabel \"No alarms\" (invisible)", screen);
        }

        [Fact]
        public void PhonesGoToTheCarAndTheAppSettingsAreKept()
        {
            Connect("1001");
            Do("tap Settings", "item settingsList 0", "type number 5551234", "back");
            Assert.True(Device.WaitFor(() => RelayLog().Contains("1001 PHONE1=5551234")));
            Do("item settingsList 1", "tap AppSettingsItem_CheckBox");
            Assert.True(Device.WaitFor(() => RelayLog().Contains("1001 SENSORS=sDdAaMmZz")));
            Do("back", "item settingsList 2", "tap AppSettingsItem_CheckBox", "back", "back");
            Assert.Equal("CarsView", Top);

            Device.Start(typeof(CarsView));
            Assert.True(Device.WaitFor(() => Device.Current.GetType() == typeof(EnterPersonalCodeView)));
            Assert.Empty(Device.Crashes);
        }

        [Fact]
        public void AnAlarmIsShownAndVibrates()
        {
            Connect("1003");
            Device.TakeLog();
            Do("tap AlarmOn");
            Assert.True(Device.WaitFor(() => Device.Log.Contains("toast: Alarm!") && Device.Log.Contains("vibrates 300 ms")));
            Assert.True(Shows("ImageButton (picture AlarmOff)"));
            Do("tap AlarmOff");
            Assert.True(Shows("ImageButton (picture AlarmOn)"));
        }

        /// <summary>
        /// Each log-out, by back or by the dashboard's button, from a car or the demo car, ends on the
        /// car list with its connecting animation closed, so back there leaves the app.
        /// </summary>
        [Fact]
        public void BackOnTheDashboardLogsOutToTheCarList()
        {
            Connect("1001");
            Do("back");
            Assert.True(Device.WaitFor(() => Device.Current.GetType() == typeof(CarsView)));
            Assert.Equal(new[] { "Mine" }, Cars());
            Assert.Null(Cirrious.CrossCore.Mvx.Resolve<MagnuM.Core.Services.ICarManager>().Car);
            for (var round = 0; round < 10; round++)
            {
                Do(round % 2 == 0 ? "item carsListView 0" : "tap DemoBtn");
                if (round % 2 == 0)
                    Do("tap 1", "tap 2", "tap 3", "tap 4");
                Assert.True(Device.WaitFor(() => Device.Current.GetType() == typeof(ManipulationNavigationView)));
                Do("tap LogOut");
                Assert.True(Device.WaitFor(() => Device.Current.GetType() == typeof(CarsView)));
                Assert.Contains("RelativeLayout #connectLayout (invisible)", Device.Screen());
            }
            Device.TakeLog();
            Do("back");
            Assert.Contains("app closed", Device.Log);
            Assert.Empty(Device.Crashes);
        }
    }
}
