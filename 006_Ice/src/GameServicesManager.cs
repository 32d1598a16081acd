/*
 * Keeps a Google API client for Games and Plus connected while the player has not opted out.
 * Initialize builds the client with this object as its connection and failure listener, then
 * connects unless SaveManager.SkipGameServicesLogin is set. Activity start and stop reconnect and
 * disconnect the client. A failure that has a resolution launches it under RequestResolveError.
 * Until HandleActivityResult sees that code, resolvingError blocks further attempts. A successful
 * result reconnects; any other result sets the skip flag, so later starts stay silent.
 */
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.Gms.Games;
using Android.Gms.Plus;
using Android.OS;
using Android.Runtime;

namespace Ice
{
    public class GameServicesManager : Java.Lang.Object, IGoogleApiClientConnectionCallbacks, IGoogleApiClientOnConnectionFailedListener, IGooglePlayServicesClientOnConnectionFailedListener
    {
        readonly static int RequestResolveError = 2329;
        public IGoogleApiClient GoogleApiClient;
        
        bool resolvingError = false;

        public void Initialize()
        {
            GoogleApiClient = new GoogleApiClientBuilder(IceCore.AndroidActivity)
            .AddApi (GamesClass.Api)
            .AddApi (PlusClass.Api)
            .AddConnectionCallbacks(this)
            .AddOnConnectionFailedListener(this)
            .Build();
            
            if (!IceCore.SaveManager.SkipGameServicesLogin)
            {
                Connect();
            }
        }
        
        public void OnActivated()
        {
            if (!IceCore.SaveManager.SkipGameServicesLogin)
            {
                Connect();
            }
        }

        public void OnDeactivated()
        {
            Disconnect();
        }

        public void Update(float dt)
        {

        }
        
        public void HandleActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == RequestResolveError)
            {
                this.resolvingError = false;
                if (resultCode == Result.Ok)
                {
                    if (!GoogleApiClient.IsConnecting && !GoogleApiClient.IsConnected)
                    {
                        Connect();
                    }
                }
                else
                {
                    IceCore.SaveManager.SkipGameServicesLogin = true;
                }
            }
        }

        public void OpenAchievements()
        {
            // Opening achievements lifts any earlier opt-out. When the client is not connected,
            // this call only starts a connection, and the achievements screen opens on a later
            // call.
            IceCore.SaveManager.SkipGameServicesLogin = false;

            if (!GoogleApiClient.IsConnected)
            {
                Connect();

                return;
            }

            // The request code 342432 differs from RequestResolveError, so HandleActivityResult
            // ignores whatever this activity returns.
            IceCore.AndroidActivity.StartActivityForResult(GamesClass.Achievements.GetAchievementsIntent(GoogleApiClient), 342432);
        }

        void Connect()
        {
            // Skipping while a connection is in progress avoids a second Connect on the same
            // client.
            if (GoogleApiClient != null && !GoogleApiClient.IsConnecting)
            {
                GoogleApiClient.Connect();
            }
        }

        void Disconnect()
        {
            if (GoogleApiClient != null)
            {
                GoogleApiClient.Disconnect();
            }
        }

        public void OnConnected(Bundle connectionHint)
        {
        }

        public void OnConnectionSuspended(int cause)
        {
        }

        public void OnConnectionFailed(ConnectionResult result)
        {
            if (resolvingError)
            {
                return;
            }

            // Failures with no resolution are dropped; the next OnActivated or OpenAchievements
            // call retries.
            if (result.HasResolution)
            {
                try
                {
                    resolvingError = true;
                    result.StartResolutionForResult(IceCore.AndroidActivity, RequestResolveError);
                }
                catch (IntentSender.SendIntentException)
                {
                    // If the resolution intent cannot be sent, a plain reconnect is tried instead.
                    Connect();
                }
            }
        }
    }
}
