// Stand-in for the Android platform: android.location.Criteria, what an app asks of a location provider.
namespace Android.Locations
{
    public class Criteria : Java.Lang.Object
    {
    }
}
