// Stand-in for the Android platform: android.content.Context. The app's files live in the stand-in
// device's data folder for the app (StandIn.Device.DataDir).
using System.IO;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return SharedPreferences.Open(Path.Combine(StandIn.Device.DataDir, "shared_prefs", name + ".xml"));
        }
    }
}
