// Stand-in for the Android platform: android.content.Context. The app's files live in the stand-in
// device's data folder for the app (StandIn.Device.DataDir); its resources come from its assembly.
using System;
using System.IO;
using System.Reflection;
using Android.App;
using StandIn;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string AlarmService = "alarm";
        public const string AudioService = "audio";
        public const string ConnectivityService = "connectivity";
        public const string LocationService = "location";
        public const string VibratorService = "vibrator";
        public const string NotificationService = "notification";
        public const string SensorService = "sensor";

        /// <summary>The assembly whose resources this context reads.</summary>
        internal virtual Assembly AppAssembly
        {
            get { return Device.App ?? GetType().Assembly; }
        }

        internal AppResources AppResources
        {
            get { return AppResources.Of(AppAssembly); }
        }

        public Context ApplicationContext
        {
            get { return Application.Context; }
        }

        public string PackageName
        {
            get { return Device.PackageName; }
        }

        public Res.Resources Resources
        {
            get { return new Res.Resources(AppResources); }
        }

        public Res.AssetManager Assets
        {
            get { return new Res.AssetManager(AppResources); }
        }

        public PM.PackageManager PackageManager
        {
            get { return new PM.PackageManager(); }
        }

        /// <summary>The app's private files folder, files/ in its data folder.</summary>
        public Java.IO.File FilesDir
        {
            get
            {
                var dir = new Java.IO.File(Path.Combine(Device.DataDir, "files"));
                dir.Mkdirs();
                return dir;
            }
        }

        /// <summary>The device's services that the stand-in has; null for others.</summary>
        public Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case AlarmService: return AlarmManager.Instance;
                case AudioService: return Android.Media.AudioManager.Service;
                case ConnectivityService: return Android.Net.ConnectivityManager.Instance;
                case LocationService: return new Android.Locations.LocationManager();
                case NotificationService: return NotificationManager.Instance;
                case SensorService: return Android.Hardware.SensorManager.Service;
                case VibratorService: return new Android.OS.Vibrator();
                default: return null;
            }
        }

        /// <summary>No other app listens here: the device shows the broadcast.</summary>
        public void SendBroadcast(Intent intent)
        {
            Device.Report("broadcast: " + intent.Action + " " + intent.Data);
        }

        public string GetString(int resId)
        {
            return AppResources.GetString(resId);
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return SharedPreferences.Open(Path.Combine(Device.DataDir, "shared_prefs", name + ".xml"));
        }

        public virtual void StartActivity(Intent intent)
        {
            Device.Launch(intent, this as Activity, -1);
        }

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }
    }
}
