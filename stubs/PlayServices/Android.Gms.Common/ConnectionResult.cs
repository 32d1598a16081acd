// Stand-in for Google Play Services: why a connection failed, and the activity that may resolve it
// (such as a sign-in screen).
using Android.App;
using Android.Content;

namespace Android.Gms.Common
{
    public class ConnectionResult : Java.Lang.Object
    {
        readonly Intent resolution;

        public ConnectionResult(int errorCode, Intent resolution)
        {
            ErrorCode = errorCode;
            this.resolution = resolution;
        }

        public int ErrorCode { get; }

        public bool HasResolution
        {
            get { return resolution != null; }
        }

        public void StartResolutionForResult(Activity activity, int requestCode)
        {
            if (HasResolution)
                activity.StartActivityForResult(resolution, requestCode);
        }
    }

    /// <summary>The older client's connection-failed listener.</summary>
    public interface IGooglePlayServicesClientOnConnectionFailedListener : Android.Runtime.IJavaObject
    {
        void OnConnectionFailed(ConnectionResult result);
    }
}
