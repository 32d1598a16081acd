/*
 * Handles an incoming broadcast by posting a notification that opens MainActivity when tapped. The
 * intent's boolean isNagScreen extra chooses the text: either a reminder that it is time to work
 * out or a notice that a week has passed since the last workout. The notification uses the default
 * notification sound and clears itself when tapped.
 */
using System;

using Android.Content;
using Android.Content.Res;
using Android.App;
using Android.Support.V4.App;
using Android.Media;
using Android.Net;

namespace norretia.sevenminuteworkout.android
{
    [BroadcastReceiver]
    public class AlarmReceiver : BroadcastReceiver
    {
        public AlarmReceiver()
        {
            
        }

        public override void OnReceive(Context context, Intent intent)
        {
            var resultIntent = new Intent(context, typeof(MainActivity));

            // If the extra is missing it defaults to false, which gives the regular workout
            // reminder text.
            var isNagScreen = intent.GetBooleanExtra("isNagScreen", false);

            var resultPendingIntent = PendingIntent.GetActivity(
                context,
                0,
                resultIntent,
                0);

            Android.Net.Uri soundUri = RingtoneManager.GetDefaultUri(RingtoneType.Notification);

            var builder = new NotificationCompat.Builder(context)
                .SetAutoCancel(true)
                .SetContentIntent(resultPendingIntent)
                .SetContentTitle("The 7 Minute Workout")
                .SetSound(soundUri)
                .SetSmallIcon(Resource.Drawable.Icon)
                .SetContentText(!isNagScreen ? "It's time for your workout!" : "Hey! It's a week since your last workout!");

            var notificationManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
            // The fixed id 0 makes each new notification replace the previous one instead of
            // stacking another.
            notificationManager.Notify(0, builder.Build());
        }
    }
}
