// Stand-in for Google Play Games: its API and the achievements of the signed-in player. The
// service keeps each achievement's steps and whether it is unlocked; the device reports each
// change, and the achievements screen is reported when the app opens it.
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Common.Apis;
using Android.Gms.Games.Achievement;
using StandIn;

namespace Android.Gms.Games
{
    public static class GamesClass
    {
        public static readonly Api Api = new Api("Games.API");

        public static readonly IAchievements Achievements = new PlayGames();
    }
}

namespace Android.Gms.Games.Achievement
{
    public interface IAchievements
    {
        void Increment(IGoogleApiClient apiClient, string id, int numSteps);

        void Unlock(IGoogleApiClient apiClient, string id);

        Intent GetAchievementsIntent(IGoogleApiClient apiClient);
    }
}

namespace StandIn
{
    /// <summary>The Play Games service's record of the player's achievements.</summary>
    public class PlayGames : IAchievements
    {
        internal const string ActionViewAchievements = "com.google.android.gms.games.VIEW_ACHIEVEMENTS";

        public static readonly Dictionary<string, int> Steps = new Dictionary<string, int>();
        public static readonly HashSet<string> Unlocked = new HashSet<string>();

        static PlayGames()
        {
            Device.AddIntentHandler((intent, from, requestCode) =>
            {
                if (intent.Action != ActionViewAchievements)
                    return false;
                Device.Report("shows achievements: " + Unlocked.Count + " unlocked, " + Steps.Count + " with steps");
                return true;
            });
        }

        static void CheckConnected(IGoogleApiClient apiClient)
        {
            if (!apiClient.IsConnected)
                throw new Java.Lang.IllegalStateException("GoogleApiClient is not connected yet.");
        }

        public void Increment(IGoogleApiClient apiClient, string id, int numSteps)
        {
            CheckConnected(apiClient);
            lock (Steps)
                Steps[id] = (Steps.TryGetValue(id, out int steps) ? steps : 0) + numSteps;
            Device.Report("achievement " + id + " incremented by " + numSteps);
        }

        public void Unlock(IGoogleApiClient apiClient, string id)
        {
            CheckConnected(apiClient);
            lock (Unlocked)
                Unlocked.Add(id);
            Device.Report("achievement " + id + " unlocked");
        }

        public Intent GetAchievementsIntent(IGoogleApiClient apiClient)
        {
            CheckConnected(apiClient);
            return new Intent(ActionViewAchievements);
        }
    }
}
