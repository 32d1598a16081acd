// Part of the Android stand-in: the stand-in device itself. It holds the running app, its data
// folder, the UI thread's loop and the activity stack, reports what a person would see and hear,
// and takes the device runner's commands (screen, tap, long, type, back, wait).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace StandIn
{
    public static partial class Device
    {
        static string dataRoot;
        static readonly List<string> log = new List<string>();
        internal static readonly List<Activity> Stack = new List<Activity>();

        /// <summary>Where every app's data folder lies: $ANDROID_DATA, else ~/.local/share/android-standin.</summary>
        public static string DataRoot
        {
            get
            {
                return dataRoot ?? (dataRoot = Environment.GetEnvironmentVariable("ANDROID_DATA")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "android-standin"));
            }
            set { dataRoot = value; }
        }

        /// <summary>The running app's assembly, set by Start.</summary>
        public static Assembly App { get; private set; }

        /// <summary>The running app's package: the name of its assembly.</summary>
        public static string PackageName
        {
            get { return (App ?? Assembly.GetEntryAssembly() ?? typeof(Device).Assembly).GetName().Name; }
        }

        public static string DataDir
        {
            get { return Path.Combine(DataRoot, PackageName); }
        }

        /// <summary>Where reports go as they happen (the runner sets the console).</summary>
        public static TextWriter Output { get; set; }

        /// <summary>Everything reported since the start or the last TakeLog.</summary>
        public static List<string> Log
        {
            get { lock (log) return log.ToList(); }
        }

        public static List<string> TakeLog()
        {
            lock (log)
            {
                var taken = log.ToList();
                log.Clear();
                return taken;
            }
        }

        /// <summary>Reports what a person using the device would see or hear.</summary>
        public static void Report(string what)
        {
            lock (log)
                log.Add(what);
            var output = Output;
            if (output != null)
                lock (output)
                    output.WriteLine("* " + what);
        }

        public static Activity Current
        {
            get { lock (Stack) return Stack.LastOrDefault(a => !a.IsFinishing); }
        }

        /// <summary>Starts the named app (its assembly's name or its folder's) from its launcher activity.</summary>
        public static void Start(string app)
        {
            var assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => string.Equals(a.GetName().Name, app, StringComparison.OrdinalIgnoreCase))
                ?? Assembly.Load(app);
            Start(assembly);
        }

        public static void Start(Assembly app)
        {
            var launcher = app.GetTypes().FirstOrDefault(t => t.GetCustomAttributes<ActivityAttribute>().Any(a => a.MainLauncher));
            if (launcher == null)
                throw new InvalidOperationException(app.GetName().Name + " has no launcher activity");
            Start(launcher);
        }

        /// <summary>Starts the app that holds this activity, with this activity first.</summary>
        public static void Start(Type activity, Intent intent = null)
        {
            Stop();
            App = activity.Assembly;
            Hook(App);
            Directory.CreateDirectory(DataDir);
            // The app's own folder: what it keeps under a relative path (its Personal folder, which
            // is empty on Linux) lands there, as in its files folder on a phone.
            Directory.SetCurrentDirectory(DataDir);
            // As on Xamarin.Android, the app's own folders (its isolated storage among them) lie in its data folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(DataDir, "files"));
            Run(() =>
            {
                Application.Start(App);
                var start = intent ?? new Intent(Application.Context, activity);
                start.SetClass(Application.Context, activity);
                Application.Context.StartActivity(start);
            });
            WaitIdle();
        }

        /// <summary>Closes the app: every activity is destroyed and the log is cleared.</summary>
        public static void Stop()
        {
            if (App == null)
                return;
            Run(() =>
            {
                List<Activity> all;
                lock (Stack)
                {
                    all = Stack.ToList();
                    Stack.Clear();
                }
                for (var i = all.Count - 1; i >= 0; i--)
                    all[i].Destroy();
            });
            WaitIdle();
            Loop.Clear();
            lock (Dialog.Shown)
                Dialog.Shown.Clear();
            Menu.Popup = null;
            App = null;
            TakeLog();
        }

        /// <summary>
        /// Runs one runner command (as typed on the stand-in device) and waits until the app is
        /// idle. Returns what the command shows, if anything.
        /// </summary>
        public static string Command(string line)
        {
            var parts = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
                return null;
            string result = null;
            switch (parts[0])
            {
                case "screen":
                    return Screen();
                case "tap":
                    Run(() => Find(parts[1], IndexWord(parts, 2)).PerformClick());
                    break;
                case "long":
                    Run(() => Find(parts[1], IndexWord(parts, 2)).PerformLongClick());
                    break;
                case "type":
                    Run(() => Find(parts[1]).Type(parts.Length > 2 ? parts[2] : ""));
                    break;
                case "back":
                    Run(Back);
                    break;
                case "wait":
                    Thread.Sleep(TimeSpan.FromSeconds(double.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture)));
                    break;
                default:
                    Func<string[], string> command;
                    if (commands == null || !commands.TryGetValue(parts[0], out command))
                        throw new ArgumentException("unknown command: " + parts[0]);
                    result = command(parts);
                    break;
            }
            WaitIdle();
            return result;
        }

        static readonly HashSet<Assembly> hooked = new HashSet<Assembly>();

        /// <summary>Runs the [Hooks] classes' initializers in an assembly and in every assembly it uses.</summary>
        internal static void Hook(Assembly assembly)
        {
            lock (hooked)
            {
                if (!hooked.Add(assembly))
                    return;
            }
            foreach (var type in assembly.GetTypes().Where(t => t.IsDefined(typeof(HooksAttribute), false)))
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            foreach (var name in assembly.GetReferencedAssemblies())
            {
                Assembly used;
                try { used = Assembly.Load(name); }
                catch (FileNotFoundException) { continue; }
                if (used == typeof(Device).Assembly || used.GetReferencedAssemblies().Any(r => r.Name == typeof(Device).Assembly.GetName().Name))
                    Hook(used);
            }
        }

        static Dictionary<string, Func<string[], string>> commands;
        static List<Action<StringBuilder>> overlays;

        /// <summary>
        /// Adds a runner command (its name, then the words typed after it). Other parts of the
        /// stand-in call this from a static field's initializer.
        /// </summary>
        public static bool AddCommand(string name, Func<string[], string> command)
        {
            (commands ?? (commands = new Dictionary<string, Func<string[], string>>()))[name] = command;
            return true;
        }

        /// <summary>Adds what is drawn over the screen (dialogs, menus) to the screen's description.</summary>
        internal static bool AddOverlay(Action<StringBuilder> describe)
        {
            (overlays ?? (overlays = new List<Action<StringBuilder>>())).Add(describe);
            return true;
        }

        /// <summary>Runs the action on the UI thread and waits for it.</summary>
        public static void Run(Action action)
        {
            Loop.Invoke(action);
        }

        public static void WaitIdle()
        {
            Loop.WaitIdle();
        }

        /// <summary>Waits, up to the timeout, until the condition holds with the UI thread idle.</summary>
        public static bool WaitFor(Func<bool> condition, double seconds = 10)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (true)
            {
                WaitIdle();
                var holds = false;
                Run(() => holds = condition());
                if (holds)
                    return true;
                if (DateTime.UtcNow > end)
                    return false;
                Thread.Sleep(20);
            }
        }

        public static readonly List<Exception> Crashes = new List<Exception>();

        /// <summary>An exception that reached the UI loop: Android would stop the app; the device reports it.</summary>
        internal static void Crash(Exception e)
        {
            lock (Crashes)
                Crashes.Add(e);
            Android.Runtime.AndroidEnvironment.Raise(e);
            Report("FATAL EXCEPTION: " + e);
        }

        /// <summary>What the back key does: the top activity's OnBackPressed.</summary>
        static void Back()
        {
            var dialog = Dialog.Top;
            if (dialog != null)
            {
                if (dialog.Cancelable)
                    dialog.Cancel();
                return;
            }
            if (Menu.Popup != null)
            {
                Menu.Popup = null;
                return;
            }
            var top = Current;
            if (top != null)
                top.Focused.OnBackPressed();
        }

        /// <summary>
        /// A view of the current screen (only the top dialog's while one is shown, as its window
        /// takes the touches) by its id name, or else by its text, its picture's name or its type;
        /// the index picks among several, as in the rows of a list.
        /// </summary>
        public static View Find(string name, int index = 0)
        {
            var top = Current;
            var dialog = Dialog.Top;
            var root = dialog != null ? dialog.Content : top == null ? null : top.ContentRoot;
            if (root == null && dialog == null)
                throw new InvalidOperationException("no screen is shown");
            var id = AppResources.Of(top.GetType().Assembly).IdOf("id", name);
            var shown = root == null ? new List<View>() : root.Flatten().Where(v => v.IsShown).ToList();
            var matches = shown.Where(v => id != 0 && v.Id == id).ToList();
            if (matches.Count == 0)
                matches = shown.Where(v => v is TextView && ((TextView)v).Text == name).ToList();
            if (matches.Count == 0)
                matches = shown.Where(v => v is ImageView && ((ImageView)v).PictureName == name).ToList();
            if (matches.Count == 0)
                matches = shown.Where(v => v.GetType().Name == name).ToList();
            if (matches.Count <= index)
                throw new ArgumentException("no view " + name + (index > 0 ? " " + index : "") + (dialog != null ? " on the dialog" : " on the screen"));
            return matches[index];
        }

        static int IndexWord(string[] parts, int at)
        {
            return parts.Length > at ? int.Parse(parts[at]) : 0;
        }

        /// <summary>The current screen as a person sees it: the activity, then its views with ids and texts.</summary>
        public static string Screen()
        {
            var text = new StringBuilder();
            Run(() =>
            {
                var top = Current;
                if (top == null)
                {
                    text.AppendLine("(no app running)");
                    return;
                }
                text.AppendLine("[" + top.GetType().Name + "] " + top.Title + top.Window.Describe());
                if (top.ContentRoot != null)
                    for (var i = 0; i < top.ContentRoot.ChildCount; i++)
                        top.ContentRoot.GetChildAt(i).Describe(text, 1, AppResources.Of(top.GetType().Assembly));
                if (overlays != null)
                    foreach (var describe in overlays)
                        describe(text);
            });
            return text.ToString();
        }
    }
}
