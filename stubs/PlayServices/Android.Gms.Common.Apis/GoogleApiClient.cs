// Stand-in for Google Play Services: the API client that connects an app to Google's services.
// Connecting succeeds on the UI thread, as the service answers, and calls the app's callbacks;
// the device reports it.
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using StandIn;

namespace Android.Gms.Common.Apis
{
    /// <summary>A service the client is asked to connect to.</summary>
    public class Api : Java.Lang.Object
    {
        public Api(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public interface IGoogleApiClientConnectionCallbacks : Android.Runtime.IJavaObject
    {
        void OnConnected(Bundle connectionHint);

        void OnConnectionSuspended(int cause);
    }

    public interface IGoogleApiClientOnConnectionFailedListener : Android.Runtime.IJavaObject
    {
        void OnConnectionFailed(ConnectionResult result);
    }

    public interface IGoogleApiClient : Android.Runtime.IJavaObject
    {
        bool IsConnected { get; }

        bool IsConnecting { get; }

        void Connect();

        void Disconnect();
    }

    public class GoogleApiClientBuilder : Java.Lang.Object
    {
        readonly Client client = new Client();

        public GoogleApiClientBuilder(Context context)
        {
        }

        public GoogleApiClientBuilder AddApi(Api api)
        {
            client.Apis.Add(api.Name);
            return this;
        }

        public GoogleApiClientBuilder AddConnectionCallbacks(IGoogleApiClientConnectionCallbacks listener)
        {
            client.Callbacks.Add(listener);
            return this;
        }

        public GoogleApiClientBuilder AddOnConnectionFailedListener(IGoogleApiClientOnConnectionFailedListener listener)
        {
            return this;
        }

        public IGoogleApiClient Build()
        {
            return client;
        }

        class Client : Java.Lang.Object, IGoogleApiClient
        {
            internal readonly List<string> Apis = new List<string>();
            internal readonly List<IGoogleApiClientConnectionCallbacks> Callbacks = new List<IGoogleApiClientConnectionCallbacks>();

            public bool IsConnected { get; private set; }

            public bool IsConnecting { get; private set; }

            public void Connect()
            {
                if (IsConnected || IsConnecting)
                    return;
                IsConnecting = true;
                Loop.Post(() =>
                {
                    if (!IsConnecting)
                        return;
                    IsConnecting = false;
                    IsConnected = true;
                    Device.Report("Google services connected: " + string.Join(", ", Apis));
                    foreach (var callbacks in Callbacks)
                        callbacks.OnConnected(null);
                });
            }

            public void Disconnect()
            {
                IsConnecting = false;
                IsConnected = false;
            }
        }
    }
}
