using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using me.selvenor.taskplus;
using me.selvenor.taskplus.BL;
using me.selvenor.taskplus.DAL;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TaskPlus.Tests
{
    /// <summary>
    /// The task and directions services, started once on free ports; the app's requests to the
    /// addresses of its settings (ports 9009 and 9019) are sent to them through a proxy.
    /// </summary>
    static class Services
    {
        public static readonly TaskService Tasks = new TaskService(FreePort());
        public static readonly DirectionsService Directions = new DirectionsService(FreePort());
        public static readonly Redirect Proxy = new Redirect();

        static Services()
        {
            Proxy.Ports[9009] = Tasks.Port;
            Proxy.Ports[9019] = Directions.Port;
            HttpClient.DefaultProxy = Proxy;
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public class Redirect : IWebProxy
        {
            public readonly Dictionary<int, int> Ports = new Dictionary<int, int>();
            public ICredentials Credentials { get; set; }
            public Uri GetProxy(Uri destination) { return new Uri("http://127.0.0.1:" + Ports[destination.Port] + "/"); }
            public bool IsBypassed(Uri host) { return false; }
        }
    }

    public class TaskPlusTests : IDisposable
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "taskplus-tests", Guid.NewGuid().ToString("N"));
        readonly Task assigned, inProgress, delivered;
        readonly Target kpn, ziggo;
        readonly int historiesBefore = Services.Tasks.Histories.Count;

        public TaskPlusTests()
        {
            Device.DataRoot = root;
            Device.Start(typeof(HomeActivity));
            Device.Command("location off");
            assigned = new Task { RemoteId = 101, Title = "Mast", Detail = "antennae", TargetLat = 52.1, TargetLong = 5.3, Status = 20 };
            inProgress = new Task { RemoteId = 102, Title = "Cabinet", Detail = "splitters", TargetLat = 52.0, TargetLong = 5.1, Status = 30, Antennae = 40 };
            delivered = new Task { RemoteId = 103, Title = "Hub", Detail = "done", TargetLat = 52.2, TargetLong = 5.2, Status = 40 };
            kpn = new Target { Name = "KPN" };
            ziggo = new Target { Name = "Ziggo" };
            using (var db = Database.Open())
            {
                foreach (var task in new[] { assigned, inProgress, delivered })
                    db.Insert(task);
                db.Insert(kpn);
                db.Insert(ziggo);
            }
        }

        public void Dispose()
        {
            Assert.Empty(Device.Crashes);
            Device.Stop();
            Directory.Delete(root, true);
        }

        static void Open(string tab, int row)
        {
            Device.Command("tap TasksButton");
            Device.Command("tap " + tab);
            Device.Command("item android:list " + row);
            // With no location the task opens under the GPS alert, which takes the taps: back closes it.
            if (Shows("GPS is not enabled"))
                Device.Command("back");
        }

        static bool Shows(string text)
        {
            return Device.Screen().Contains(text);
        }

        [Fact]
        public void DashboardButtonsOpenTheirScreens()
        {
            foreach (var (button, screen) in new[] { ("TaskMapButton", "[MapActivity] Map"), ("TasksButton", "[TaskActivity] Tasks"), ("ClientsButton", "[TargetActivity] Clients"), ("TaskSurveyBuuton", "[TaskFeedbackActivity] Task Survey") })
            {
                Device.Command("tap " + button);
                Assert.StartsWith(screen, Device.Screen());
                Device.Command("back");
            }
        }

        [Fact]
        public void EachTabListsTheTasksOfItsStatus()
        {
            Device.Command("tap TasksButton");
            Assert.Contains("TextView \"Mast\"", Device.Screen());
            Device.Command("tap InProgress");
            Assert.Contains("TabView \"InProgress\" (selected)", Device.Screen());
            Assert.Contains("TextView \"Cabinet\"", Device.Screen());
            Assert.DoesNotContain("Mast", Device.Screen());
            Device.Command("tap Delivered");
            Assert.Contains("TextView \"Hub\"", Device.Screen());
        }

        [Fact]
        public void TaskDetailShowsItsProgressAndNextStatus()
        {
            Open("InProgress", 0);
            var screen = Device.Screen();
            Assert.StartsWith("[TaskDetailActivity] Cabinet 30", screen);
            Assert.Contains("TextView #task_title \"102 / Cabinet\"", screen);
            Assert.Contains("TextView #lbl_antennae \"Antennae (40%)\"", screen);
            Assert.Contains("SeekBar #seek_antennae (40/100)", screen);
            Assert.Contains("TextView #button_label \"Mark as Delivered\"", screen);
            Assert.DoesNotContain("#updatebtn (invisible)", screen);
            Device.Command("type seek_cables 70");
            Assert.Contains("TextView #lbl_cables \"Cables (70%)\"", Device.Screen());
        }

        [Fact]
        public void AdvancingStoresTheHistoryAndTheServiceRecordsIt()
        {
            Device.Command("location 52.37 4.89");
            Open("Assigned", 1);
            Device.Command("type seek_splitters 25");
            Device.Command("type etNotes first visit");
            Device.Command("tap add_schedule_button");
            Assert.True(Device.WaitFor(() => Shows("Mast is now InProgress")));

            var sent = Services.Tasks.Histories.Skip(historiesBefore).Single();
            Assert.Equal(historiesBefore + 1, (int)sent["RemoteId"]);
            Assert.Equal(101, (int)sent["TaskId"]);
            Assert.Equal("Mast", (string)sent["TaskName"]);
            Assert.Equal(30, (int)sent["Status"]);
            Assert.Equal(25, (int)sent["Splitters"]);
            Assert.Equal("first visit", (string)sent["Note"]);
            Assert.Equal(52.37, (double)sent["LocationLat"]);
            Assert.Equal(30, TaskRepository.GetTask(assigned._id).Status);
            using (var db = Database.Open())
                Assert.Equal("first visit", db.Table<TaskHistory>().Single().Note);

            Device.Command("dialog OK");
            Assert.Contains("TabView \"InProgress\" (selected)", Device.Screen());
            Assert.Contains("TextView \"Mast\"", Device.Screen());
        }

        [Fact]
        public void SavingProgressKeepsTheStatus()
        {
            Open("InProgress", 0);
            Device.Command("type seek_testing 90");
            Device.Command("tap updatebtn");
            Assert.True(Device.WaitFor(() => Shows("task is updated")));
            Assert.Equal(30, (int)Services.Tasks.Histories.Last()["Status"]);
            var task = TaskRepository.GetTask(inProgress._id);
            Assert.Equal(30, task.Status);
            Assert.Equal(90, task.Testing);
        }

        [Fact]
        public void AnUnreachableServiceIsAnErrorButTheChangeIsKeptLocally()
        {
            Services.Proxy.Ports[9009] = Services.FreePort();
            try
            {
                Open("InProgress", 0);
                Device.Command("tap add_schedule_button");
                Assert.True(Device.WaitFor(() => Shows("An error has occured")));
                Assert.Equal(historiesBefore, Services.Tasks.Histories.Count);
                Assert.Equal(40, TaskRepository.GetTask(inProgress._id).Status);
            }
            finally
            {
                Services.Proxy.Ports[9009] = Services.Tasks.Port;
            }
        }

        [Fact]
        public void OnlyAssignedAndInProgressTasksAdvance()
        {
            Open("Delivered", 0);
            var screen = Device.Screen();
            Assert.Contains("TextView #button_label \"Task Delivered\"", screen);
            Assert.Contains("SeekBar #seek_antennae (0/100) (disabled)", screen);
            Assert.Contains("#updatebtn (invisible)", screen);
            Device.Command("tap add_schedule_button");
            Assert.DoesNotContain("Sending", Device.Screen());
            Assert.Equal(historiesBefore, Services.Tasks.Histories.Count);
            Assert.Equal(40, TaskRepository.GetTask(delivered._id).Status);

            Device.Command("back");
            Device.Command("tap Assigned");
            Device.Command("item android:list 1");
            Assert.Contains("TextView #button_label \"Mark as InProgress\"", Device.Screen());
            Assert.Contains("#updatebtn (invisible)", Device.Screen());
        }

        [Fact]
        public void APhotoFromTheCameraIsShownAndSent()
        {
            Open("InProgress", 0);
            Device.Command("menu Photo");
            Assert.Contains("ImageView #imagepic (picture 640x480)", Device.Screen());
            var photo = Directory.GetFiles(Path.Combine(root, "sdcard", "Pictures", "TALRARAAppDemo")).Single();
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(photo).Take(2));

            Device.Command("tap updatebtn");
            Assert.True(Device.WaitFor(() => Shows("task is updated")));
            var attached = Convert.FromBase64String((string)Services.Tasks.Histories.Last()["Attached"]);
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, attached.Take(2));
        }

        [Fact]
        public void TheMapShowsEveryTaskOrOneTaskWithItsRoute()
        {
            Device.Command("tap TaskMapButton");
            var all = Device.Screen();
            Assert.Contains("camera at 52.1,5.3 zoom 4", all);
            Assert.Contains("marker m2 \"Hub\" at 52.2,5.2: done", all);
            Device.Command("back");

            Device.Command("location 52.37 4.89");
            Open("InProgress", 0);
            Device.Command("menu Map");
            Assert.True(Device.WaitFor(() => Shows("polyline of 3 points, 52.37,4.89 to 52,5.1")));
            Assert.Contains("marker m0 \"Cabinet\" at 52,5.1: splitters", Device.Screen());
            Assert.Contains("camera at 52,5.1 zoom 13", Device.Screen());
        }

        [Fact]
        public void WithoutALocationTheMapOffersTheSettingsAndDrawsNoRoute()
        {
            Open("InProgress", 0);
            Device.Command("menu Map");
            Assert.Contains("GPS is not enabled", Device.Screen());
            Device.Command("dialog Settings");
            Assert.Contains("no app handles intent android.settings.LOCATION_SOURCE_SETTINGS ", Device.TakeLog());
            Assert.DoesNotContain("polyline", Device.Screen());
        }

        [Fact]
        public void ClientsAreListed()
        {
            Device.Command("tap ClientsButton");
            Assert.Contains("TextView \"KPN\"", Device.Screen());
            Assert.Contains("TextView \"Ziggo\"", Device.Screen());
        }

        [Fact]
        public void AMarkersInfoWindowOpensTheClientDetail()
        {
            Device.Command("location 52.37 4.89");
            Open("InProgress", 0);
            Device.Command("menu Map");
            Device.Command("marker m0");
            Device.Command("marker m0 info");
            Assert.StartsWith("[TargetDetailActivity] Client", Device.Screen());
            Assert.Contains("TextView #taskTitle \"Ziggo\"", Device.Screen());
        }

        [Fact]
        public void TheAddTaskScreenOffersTheStatuses()
        {
            Device.Command("tap TasksButton");
            Device.Command("menu Add");
            Assert.StartsWith("[TaskAddActivity] Add Task", Device.Screen());
            Device.Command("item Spinner01 2");
            Assert.Contains("TextView \"InProgress\"", Device.Screen());
        }

        [Fact]
        public void TheSurveySnapsRatingsToFiveSteps()
        {
            Device.Command("tap TaskSurveyBuuton");
            Assert.Contains("TextView #sessionTitle \"Task Survey\"", Device.Screen());
            Assert.Contains("SeekBar #session_rating (200/400)", Device.Screen());
            Device.Command("type session_rating 260");
            Assert.Contains("SeekBar #session_rating (300/400)", Device.Screen());
        }

        [Fact]
        public void RepositoriesQueryByStatusAndId()
        {
            Assert.Equal(new[] { "Cabinet" }, TaskRepository.GetTasks(status: 30).Select(t => t.Title));
            Assert.Equal(3, TaskRepository.GetTasks().Count());
            Assert.Null(TaskRepository.GetTask(99));
            Assert.Equal("Ziggo", TargetRepository.GetClient(ziggo._id).Name);
            Assert.Null(TargetRepository.GetClient(99));
            Assert.Equal(new[] { "KPN", "Ziggo" }, TargetRepository.GetClients().Select(c => c.Name));

            inProgress.Cables = 55;
            TaskRepository.UpdateTask(inProgress);
            Assert.Equal(55, TaskRepository.GetTask(inProgress._id).Cables);

            // The detail screen hands the task's _id on with each history: each still gets a row of its own.
            TaskHistoryRepository.InsertTask(new TaskHistory { _id = inProgress._id, TaskId = 102 });
            TaskHistoryRepository.InsertTask(new TaskHistory { _id = inProgress._id, TaskId = 102 });
            using (var db = Database.Open())
                Assert.Equal(2, db.Table<TaskHistory>().Count());
            Assert.True(File.Exists(Path.Combine(root, "TaskPlus", "files", "taskplus.db3")));
        }
    }
}
