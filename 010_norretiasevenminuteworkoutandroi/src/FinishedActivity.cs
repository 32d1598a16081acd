/*
 * Shown at the end of a workout. It records the completion time, notifies AppiraterInstance,
 * animates an icon, plays a closing sound and, for non-premium users, preloads an interstitial ad.
 * Both buttons show the ad if it has finished loading and then close the activity. Only the next
 * button also schedules a broadcast to AlarmReceiver one day later.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Views.Animations;

namespace norretia.sevenminuteworkout.android
{
    [Activity(Label = "Finished")]
    public class FinishedActivity : Activity
    {
        private InterstitialAd _interstitial;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            RequestedOrientation = ScreenOrientation.Portrait;

            SetContentView(Resource.Layout.Finished);

            // This runs on every creation of the activity, so each creation stores one more
            // workout date.
            BaseApplication.AddWorkout(DateTime.Now);
            BaseApplication.AppiraterInstance.UserDidSignificantEvent(true);

            // The view displays a glyph from the bundled icon font, which is why its typeface is
            // replaced.
            var textView = FindViewById<TextView>(Resource.Id.fontImageView);
            textView.SetTypeface(
                Typeface.CreateFromAsset(Assets, "fontawesome-webfont.ttf"),
                TypefaceStyle.Normal);

            Animation circleAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.circle_animation);
            textView.StartAnimation(circleAnimation);

            // Premium users never get an ad object, so _interstitial stays null for them. The
            // click handlers test HasPremium first, so the && stops before _interstitial is
            // touched.
            if (!BaseApplication.HasPremium)
            {
                _interstitial = new InterstitialAd(this);
                _interstitial.AdListener = new WorkoutAdListener(() => { });
                _interstitial.AdUnitId = "YOUR_FINISHED_INTERSTITIAL_AD_UNIT_ID";

                var adRequest = new AdRequest.Builder()
                    .Build();
                _interstitial.LoadAd(adRequest);
            }

            FindViewById<Button>(Resource.Id.next_button).Click += (sender, e) =>
            {
                var alarmIntent = new Intent(this, typeof(AlarmReceiver));
                // Request code 0 with UpdateCurrent makes repeated taps replace the same pending
                // broadcast instead of adding a second one.
                var pendingIntent = PendingIntent.GetBroadcast(this, 0, alarmIntent, PendingIntentFlags.UpdateCurrent);

                var alarmManager = GetSystemService("alarm") as AlarmManager;
                // ElapsedRealtime counts from boot and does not wake the device. The alarm fires
                // 86,400,000 ms after the tap.
                alarmManager.Set(AlarmType.ElapsedRealtime,
                    SystemClock.ElapsedRealtime() + (long)TimeSpan.FromDays(1).TotalMilliseconds, pendingIntent);

                if (!BaseApplication.HasPremium && _interstitial.IsLoaded)
                    _interstitial.Show();

                Finish();
            };
            FindViewById<Button>(Resource.Id.later_button).Click += (sender,e) =>
            {
                if (!BaseApplication.HasPremium && _interstitial.IsLoaded)
                    _interstitial.Show();

                Finish();
            };

            // The player is a local and is not looping, so the sound plays once and nothing keeps
            // a reference to it.
            var player = new MediaPlayer();
            var fd = Assets.OpenFd("sounds/workout_over.mp3");
            player.SetDataSource(fd.FileDescriptor, fd.StartOffset, fd.Length);
            player.Looping = false;
            player.Prepare();
            player.Start();
        }

        protected override void OnStart()
        {
            base.OnStart();

        }

        protected override void OnStop()
        {
            base.OnStop();

        }
    }
}
