using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Android.Widget;
using norretia.sevenminuteworkout.android;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SevenMinuteWorkout.Tests
{
    public class WorkoutTests : IDisposable
    {
        const string Package = "SevenMinuteWorkout";
        static readonly MethodInfo Tick = typeof(WorkoutActivity).GetMethod("TimerTicked", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly FieldInfo Clock = typeof(WorkoutActivity).GetField("_timerInstance", BindingFlags.NonPublic | BindingFlags.Instance);

        public WorkoutTests()
        {
            Device.Stop();
            Device.DataRoot = Path.Combine(Path.GetTempPath(), "workout-tests", Guid.NewGuid().ToString("N"));
            lock (Device.Crashes)
                Device.Crashes.Clear();
        }

        public void Dispose()
        {
            Assert.Empty(Device.Crashes);
        }

        static void Launch()
        {
            Device.Start(typeof(MainActivity));
        }

        static string Prefs(string name)
        {
            return File.ReadAllText(Path.Combine(Device.DataRoot, Package, "shared_prefs", name + ".xml"));
        }

        /// <summary>A text of the current activity's screen, read behind a dialog too.</summary>
        static string Text(string id)
        {
            string text = null;
            Device.Run(() => text = Device.Current.FindViewById<TextView>(AppResources.Of(typeof(MainActivity).Assembly).IdOf("id", id)).Text);
            return text;
        }

        /// <summary>
        /// Starts a workout and is its clock: the activity's own tick handler runs once a call, its
        /// one-second timer is kept from ticking. Returns each title the workout showed, in turn.
        /// </summary>
        static List<string> RunWorkout()
        {
            Device.Command("tap StartWorkoutButton");
            var workout = (WorkoutActivity)Device.Current;
            ((System.Timers.Timer)Clock.GetValue(workout)).Interval = int.MaxValue;
            Device.Command("dialog I'm ready!");
            var titles = new List<string>();
            while (Device.Current == workout)
                Device.Run(() =>
                {
                    Tick.Invoke(workout, null);
                    var title = workout.FindViewById<TextView>(Resource.Id.exercise_title).Text;
                    if (titles.LastOrDefault() != title)
                        titles.Add(title);
                });
            Device.WaitIdle();
            return titles;
        }

        /// <summary>The rating prompt's counters as a person who used the app before left them.</summary>
        static void AppiraterState(double daysSinceFirstUse, int events, bool declined = false, bool rated = false, double remindedDaysAgo = 0, int version = 1)
        {
            var file = Path.Combine(Device.DataRoot, Package, "shared_prefs", Package + ".xml");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            var reminder = remindedDaysAgo == 0 ? -1 : DateTime.Now.AddDays(-remindedDaysAgo).Ticks;
            File.WriteAllText(file, "<map>"
                + "<long name=\"APPIRATER_FIRST_USE_DATE\" value=\"" + DateTime.Now.AddDays(-daysSinceFirstUse).Ticks + "\" />"
                + "<long name=\"APPIRATER_REMINDER_REQUEST_DATE\" value=\"" + reminder + "\" />"
                + "<int name=\"APPIRATER_USE_COUNT\" value=\"5\" />"
                + "<int name=\"APPIRATER_SIG_EVENT_COUNT\" value=\"" + events + "\" />"
                + "<int name=\"APPIRATER_CURRENT_VERSION\" value=\"" + version + "\" />"
                + "<boolean name=\"APPIRATER_RATED_CURRENT_VERSION\" value=\"" + rated.ToString().ToLower() + "\" />"
                + "<boolean name=\"APPIRATER_DECLINED_TO_RATE\" value=\"" + declined.ToString().ToLower() + "\" />"
                + "</map>");
        }

        [Fact]
        public void S1_HomeShowsThirtyDaysWithTheWorkoutsOfEach()
        {
            Launch();
            BaseApplication.AddWorkout(DateTime.Now);
            BaseApplication.AddWorkout(DateTime.Now);
            BaseApplication.AddWorkout(DateTime.Today.AddDays(-29).AddHours(8));
            BaseApplication.AddWorkout(DateTime.Today.AddDays(-30).AddHours(8));
            Launch();

            var screen = Device.Screen();
            var markers = Regex.Matches(screen, @"#progressImage \(drawable/(\w+)\)\s+TextView #workoutSuccessText( ""(\d+)"")?")
                .Select(m => m.Groups[1].Value + m.Groups[3].Value).ToList();
            Assert.Equal(30, markers.Count);
            Assert.Equal("StatusCircle2", markers[0]);
            Assert.Equal("StatusCircle1", markers[29]);
            Assert.All(markers.Skip(1).Take(28), m => Assert.Equal("StatusCircleRed", m));
            var rows = new List<int>();
            Device.Run(() =>
            {
                var grid = Device.Current.FindViewById<LinearLayout>(Resource.Id.upperLinearLayout);
                for (var i = 0; i < grid.ChildCount; i++)
                    rows.Add(((LinearLayout)grid.GetChildAt(i)).ChildCount);
            });
            Assert.Equal(new[] { 7, 7, 7, 7, 2 }, rows);
            Assert.Contains("AdView #adView (ad: banner 320x50 YOUR_MAIN_BANNER_AD_UNIT_ID)", screen);
            Device.Command("tap ShowInstructionsButton");
            Assert.IsType<InstructionVideosActivity>(Device.Current);
        }

        [Fact]
        public void S2_TheWorkoutRunsTwelveExercisesWithRestsToTheEnd()
        {
            Launch();
            var titles = RunWorkout();

            var exercises = new[] { "Jumping jacks", "Wall sit", "Push-up", "Abdominal crunch", "Step up onto chair", "Squat",
                "Triceps dip on chair", "Plank", "High knees running in place", "Lunges", "Push-up and rotation", "Side plank" };
            Assert.Equal(new[] { "Get Ready!" }.Concat(exercises.SelectMany(e => new[] { e, "Rest!" })).Take(24), titles);
            Assert.IsType<FinishedActivity>(Device.Current);
            var log = Device.TakeLog();
            Assert.Equal(12, log.Count(l => l == "sound plays: sounds/begin.mp3 (once)"));
            Assert.Equal(11, log.Count(l => l == "sound plays: sounds/rest_for.mp3 (once)"));
        }

        [Fact]
        public void S2_TheCountdownSpeaksTheTimeLeftEveryTenSeconds()
        {
            // The cues that an earlier test's workout still has on its timers (up to 4 s) play first.
            while (Device.WaitFor(() => Device.Log.Count > 0, 4.5))
                Device.TakeLog();
            Launch();
            Device.Command("tap StartWorkoutButton");
            var workout = (WorkoutActivity)Device.Current;
            ((System.Timers.Timer)Clock.GetValue(workout)).Interval = int.MaxValue;
            Device.Command("dialog I'm ready!");
            Assert.True(Device.WaitFor(() => Device.Log.Contains("sound plays: sounds/1.mp3 (once)"), 5));
            for (var i = 0; i < 11; i++)
                Device.Run(() => Tick.Invoke(workout, null));
            Assert.Equal("Jumping jacks", Text("exercise_title"));
            Assert.Equal("30", Text("countdown_timer"));
            Assert.Equal("Next up: Wall sit", Text("next_exercise_label"));
            Device.TakeLog();
            for (var i = 0; i < 31; i++)
            {
                Device.Run(() => Tick.Invoke(workout, null));
                System.Threading.Thread.Sleep(100);
            }
            Assert.True(Device.WaitFor(() => Device.Log.Contains("sound plays: sounds/seconds.mp3 (once)"), 3));
            var spoken = Device.TakeLog().Where(l => l.StartsWith("sound plays: sounds/number_") || l.StartsWith("sound plays: sounds/seconds"));
            Assert.Equal(new[] { "number_20", "seconds_left", "number_10", "seconds_left", "number_10", "number_10", "seconds" },
                spoken.Select(l => l.Substring(20, l.Length - 31)));
            Assert.Equal("Rest!", Text("exercise_title"));
            Assert.Equal("Exercise 2 of 12", Text("title_bar"));
        }

        [Fact]
        public void S3_PauseStopsTheClockUntilResumedAndStopEndsTheWorkout()
        {
            Launch();
            Device.Command("tap StartWorkoutButton");
            // The "Ready?" dialog takes the taps until it is answered; back does not cancel it.
            Assert.Throws<ArgumentException>(() => Device.Command("tap quit_button"));
            Device.Command("back");
            Assert.Contains("<dialog> Ready?", Device.Screen());
            Device.Command("dialog I'm ready!");
            Assert.True(Device.WaitFor(() => !string.IsNullOrEmpty(((TextView)Device.Find("countdown_timer")).Text), 3));
            Device.Command("tap quit_button");
            Assert.Contains("<dialog> Paused", Device.Screen());
            System.Threading.Thread.Sleep(300);
            var paused = Text("countdown_timer");
            System.Threading.Thread.Sleep(2000);
            Assert.Equal(paused, Text("countdown_timer"));

            Device.Command("dialog No, resume!");
            Assert.True(Device.WaitFor(() => ((TextView)Device.Find("countdown_timer")).Text != paused, 3));

            Device.Command("back");
            // The reminder's notification opens the app over the paused workout, whose dialog stays with it.
            Device.Command("alarm");
            Device.Command("notification");
            Assert.IsType<MainActivity>(Device.Current);
            Assert.DoesNotContain("<dialog>", Device.Screen());
            Device.Command("back");
            Assert.Contains("<dialog> Paused", Device.Screen());
            Device.TakeLog();
            Device.Command("dialog Yes, stop!");
            Assert.Contains("ad shown: interstitial YOUR_WORKOUT_INTERSTITIAL_AD_UNIT_ID", Device.Log);
            Assert.IsType<MainActivity>(Device.Current);
            Assert.DoesNotContain("<dialog>", Device.Screen());
            Assert.Empty(BaseApplication.GetWorkouts());
        }

        [Fact]
        public void S4_FinishingRecordsTheWorkoutAndSetsTomorrowsReminder()
        {
            Launch();
            RunWorkout();

            var log = Device.TakeLog();
            Assert.Contains("sound plays: sounds/workout_over.mp3 (once)", log);
            Assert.Contains("animation plays: anim/circle_animation on fontImageView", log);
            Assert.Contains("(font fontawesome-webfont.ttf)", Device.Screen());
            Assert.Equal(DateTime.Today, BaseApplication.GetWorkouts().Single().Date);
            Assert.Contains("<int name=\"APPIRATER_SIG_EVENT_COUNT\" value=\"1\" />", Prefs(Package));

            Device.Command("tap next_button");
            log = Device.TakeLog();
            Assert.Contains("alarm set: in 1.00:00:00 for AlarmReceiver", log);
            Assert.Contains("ad shown: interstitial YOUR_FINISHED_INTERSTITIAL_AD_UNIT_ID", log);
            Assert.IsType<MainActivity>(Device.Current);
            Assert.Contains("#progressImage (drawable/StatusCircle)", Device.Screen());

            Device.Command("alarm");
            Assert.Contains("notification: The 7 Minute Workout: It's time for your workout! (sound content://settings/system/notification_sound)", Device.TakeLog());
        }

        [Fact]
        public void TomorrowsReminderStaysWhenTheAppIsOpenedAgain()
        {
            Launch();
            RunWorkout();
            Device.Command("tap next_button");
            Launch();
            Device.TakeLog();
            Device.Command("alarm");
            Assert.Contains("notification: The 7 Minute Workout: It's time for your workout! (sound content://settings/system/notification_sound)", Device.TakeLog());
        }

        [Fact]
        public void S5_TheWeeklyReminderNotifiesAndItsTapOpensTheApp()
        {
            Launch();
            Assert.Contains("alarm set: in 7.00:00:00 for AlarmReceiver", Device.Log);
            var home = Device.Current;

            Device.Command("alarm");
            Assert.Contains("notification: The 7 Minute Workout: Hey! It's a week since your last workout! (sound content://settings/system/notification_sound)", Device.Log);
            Assert.Contains("<notification>", Device.Screen());

            Device.Command("notification");
            Assert.IsType<MainActivity>(Device.Current);
            Assert.NotSame(home, Device.Current);
            Assert.DoesNotContain("<notification>", Device.Screen());
        }

        [Fact]
        public void S6_EachInstructionOpensItsVideo()
        {
            Launch();
            Device.Command("tap ShowInstructionsButton");
            Assert.Equal(12, Regex.Matches(Device.Screen(), "#details_layout").Count);
            Assert.Contains("TextView #name \"Push-up\"", Device.Screen());

            Device.Command("tap details_layout 2");
            Assert.Contains("opens link: http://www.youtube.com/watch?v=Eh00_rniF8E", Device.Log);
        }

        [Fact]
        public void S7_SettingsAreKeptAndTheWorkoutUsesThem()
        {
            Launch();
            Device.Command("tap SettingsButton");
            Assert.Equal("30 seconds", Text("exerciseDurationTextView"));
            Device.Command("type exerciseSlider 0");
            Device.Command("type restSlider 10");
            Device.Command("tap randomizeCheckBox");
            Assert.Equal("25 seconds", Text("exerciseDurationTextView"));
            Assert.Equal("15 seconds", Text("restDurationTextView"));
            var prefs = Prefs("SevenMinuteWorkoutPreferences");
            Assert.Contains("<int name=\"exercise-duration\" value=\"25\" />", prefs);
            Assert.Contains("<int name=\"rest-duration\" value=\"15\" />", prefs);
            Assert.Contains("<boolean name=\"randomize-exercises\" value=\"true\" />", prefs);

            Launch();
            Device.Command("tap SettingsButton");
            Assert.Contains("SeekBar #exerciseSlider (0/35)", Device.Screen());
            Assert.Contains("CheckBox #randomizeCheckBox [x]", Device.Screen());
            Device.Command("back");
            Device.Command("tap StartWorkoutButton");
            var workout = (WorkoutActivity)Device.Current;
            ((System.Timers.Timer)Clock.GetValue(workout)).Interval = int.MaxValue;
            Device.Command("dialog I'm ready!");
            for (var i = 0; i < 11 + 26; i++)
                Device.Run(() => Tick.Invoke(workout, null));
            Assert.Equal("Rest!", Text("exercise_title"));
            Assert.Equal("15", Text("countdown_timer"));
        }

        [Fact]
        public void S8_APurchaseDoesNotGoThroughAndTheAdsStay()
        {
            Launch();
            Device.Command("tap SettingsButton");
            Assert.Equal("Buy Premium (no price)", Text("buyButton"));
            Device.Command("tap buyButton");
            Assert.Contains("toast: Could not make purchase, please try again later.", Device.Log);
            Assert.False(BaseApplication.HasPremium);
            Device.Command("back");
            Assert.Contains("AdView #adView (ad: banner", Device.Screen());
        }

        [Fact]
        public void APremiumFlagWithNoPurchaseOnRecordIsRevoked()
        {
            Launch();
            BaseApplication.HasPremium = true;
            Launch();
            Assert.Contains("AdView #adView (gone)", Device.Screen());
            Device.Command("tap SettingsButton");
            Assert.False(BaseApplication.HasPremium);
            Assert.Contains("FrameLayout #premiumHostLayout\n", Device.Screen().Replace("\r", ""));
        }

        [Fact]
        public void S9_TheRatingPromptComesAfterTenDaysAndTenWorkouts()
        {
            AppiraterState(11, 9);
            Launch();
            Assert.DoesNotContain("<dialog>", Device.Screen());
            RunWorkout();

            // The prompt belongs to the home screen: it shows there, once the finished screen is left.
            Assert.Contains("dialog: Rate 7 Minute Workout", Device.Log);
            Assert.DoesNotContain("<dialog>", Device.Screen());
            Device.Command("tap next_button");
            Assert.Contains("If you enjoy using 7 Minute Workout,", Device.Screen());
            Device.Command("tap appirater_rate_button");
            Assert.Contains("opens link: market://details?id=SevenMinuteWorkout", Device.Log);
            Assert.Contains("<boolean name=\"APPIRATER_RATED_CURRENT_VERSION\" value=\"true\" />", Prefs(Package));
        }

        [Theory]
        [InlineData(11, 9, false, false, 0, 1, true, true)]
        [InlineData(9, 9, false, false, 0, 1, true, false)]
        [InlineData(11, 8, false, false, 0, 1, true, false)]
        [InlineData(11, 9, true, false, 0, 1, true, false)]
        [InlineData(11, 9, false, true, 0, 1, true, false)]
        [InlineData(11, 9, false, false, 0.5, 1, true, false)]
        [InlineData(11, 9, false, false, 2, 1, true, true)]
        [InlineData(11, 9, false, false, 0, 2, true, false)]
        [InlineData(11, 9, false, false, 0, 1, false, false)]
        public void TheRatingPromptNeedsDaysEventsNoAnswerYetAndTheNetwork(double days, int events, bool declined, bool rated, double remindedDaysAgo, int version, bool online, bool prompts)
        {
            AppiraterState(days, events, declined, rated, remindedDaysAgo, version);
            Launch();
            if (!online)
                Device.Command("network off");
            try
            {
                Device.Run(() => BaseApplication.AppiraterInstance.UserDidSignificantEvent(true));
                Assert.Equal(prompts, Device.Log.Contains("dialog: Rate 7 Minute Workout"));
            }
            finally
            {
                Device.Command("network on");
            }
        }

        [Theory]
        [InlineData("appirater_cancel_button", "APPIRATER_REMINDER_REQUEST_DATE\" value=\"\\d{18}")]
        [InlineData("appirater_decline_button", "APPIRATER_DECLINED_TO_RATE\" value=\"true")]
        public void ThePromptsOtherButtonsRemindLaterOrDecline(string button, string kept)
        {
            AppiraterState(11, 10);
            Launch();
            Assert.Contains("<dialog> Rate 7 Minute Workout", Device.Screen());
            Device.Command("tap " + button);
            Assert.DoesNotContain("<dialog>", Device.Screen());
            Assert.Matches(kept, Prefs(Package));

            Launch();
            Assert.DoesNotContain("<dialog>", Device.Screen());
        }

        [Fact]
        public void TheWorkoutRecordIsKeptInTheInvariantCultureWhateverTheUsersCulture()
        {
            Launch();
            var culture = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                BaseApplication.AddWorkout(new DateTime(2024, 3, 5, 18, 30, 0));
                BaseApplication.AddWorkout(new DateTime(2024, 12, 24, 7, 5, 9));
                Assert.Contains("<string name=\"workouts\">03/05/2024 18:30:00;12/24/2024 07:05:09</string>", Prefs("SevenMinuteWorkoutPreferences"));
                Assert.Equal(new[] { new DateTime(2024, 3, 5, 18, 30, 0), new DateTime(2024, 12, 24, 7, 5, 9) }, BaseApplication.GetWorkouts());
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
