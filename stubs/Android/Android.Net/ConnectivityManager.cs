// Stand-in for the Android platform: android.net.ConnectivityManager. The stand-in device is online;
// the runner's `network off` / `network on` command takes it off the network and back.
using StandIn;

namespace Android.Net
{
    [Hooks]
    public class ConnectivityManager : Java.Lang.Object
    {
        static bool connected = true;
        static readonly bool switching = Device.AddCommand("network", words =>
        {
            connected = words.Length < 2 || words[1] != "off";
            Device.Report("network " + (connected ? "on" : "off"));
            return null;
        });
        internal static readonly ConnectivityManager Instance = new ConnectivityManager();

        ConnectivityManager()
        {
        }

        public NetworkInfo ActiveNetworkInfo
        {
            get { return connected ? new NetworkInfo() : null; }
        }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo()
        {
        }

        public bool IsConnectedOrConnecting
        {
            get { return true; }
        }
    }
}
