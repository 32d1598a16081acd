/*
 * Keeps app-wide settings and the workout history in one private SharedPreferences file, and
 * checks network state through the connectivity service. OnCreate sets both handles, and every
 * static member reads them, so none of them can be used before the application has been created.
 * The history is one semicolon-joined string of dates written in invariant culture. AddWorkout
 * rewrites that string through the same parser that GetWorkouts uses. Each duration is stored as
 * an int, and 0 stands for "unset".
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Net;
using Android.Runtime;

namespace norretia.sevenminuteworkout.android
{
    [Application]
    public class BaseApplication : Application
    {
        private static ISharedPreferences _preferences;
        private static ConnectivityManager _connectivityManager;
        public static Appirater AppiraterInstance; 

        public BaseApplication(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        /// <summary>
        /// True only when an active network exists and it is connected or connecting. If no network
        /// is active, the result is false.
        /// </summary>
        public static bool HasInternetConnection
        {
            get
            {
                var activeConnection = _connectivityManager.ActiveNetworkInfo;
                return (activeConnection != null) && activeConnection.IsConnectedOrConnecting;
            }
        }

        /// <summary>
        /// "a;b" becomes two DateTime values, parsed in the same invariant culture that AddWorkout
        /// writes. A missing or empty entry gives an empty list. A malformed entry throws from
        /// DateTime.Parse.
        /// </summary>
        public static List<DateTime> GetWorkouts()
        {
            var workouts = _preferences.GetString("workouts", null);
            return string.IsNullOrEmpty(workouts) ? new List<DateTime>() : workouts
                .Split(';')
                .Select(x => DateTime.Parse(x, CultureInfo.InvariantCulture)).ToList();
        }


        /// <summary>
        /// Each call reads the whole history, appends one date and serializes everything again,
        /// duplicates included. Commit writes synchronously.
        /// </summary>
        public static void AddWorkout(DateTime date)
        {
            var time = GetWorkouts();
            time.Add(date);
            _preferences.Edit().PutString("workouts", string.Join(";",
                    time.Select(x => x.ToString(CultureInfo.InvariantCulture))))
                .Commit();
        }


        public static bool HasPremium
        {
            get { return _preferences.GetBoolean("has-premium", false); }
            set { _preferences.Edit().PutBoolean("has-premium", value).Commit(); }
        }

        /// <summary>
        /// A stored 0 looks the same as no value, so setting 0 makes the getter return 30 again.
        /// </summary>
        public static int ExerciseDuration
        {
            get
            {
                var duration = _preferences.GetInt("exercise-duration", 0);
                return duration != 0 ? duration : 30;
            }
            set { _preferences.Edit().PutInt("exercise-duration", value).Commit(); }
        }

        /// <summary>
        /// As with ExerciseDuration, storing 0 brings back the default of 10.
        /// </summary>
        public static int RestDuration
        {
            get
            {
                var duration = _preferences.GetInt("rest-duration", 0);
                return duration != 0 ? duration : 10;
            }
            set { _preferences.Edit().PutInt("rest-duration", value).Commit(); }
        }

        public static bool RandomizeExerciseOrder
        {
            get { return _preferences.GetBoolean("randomize-exercises", false); }
            set { _preferences.Edit().PutBoolean("randomize-exercises", value).Commit(); }
        }

        public override void OnCreate()
        {
            base.OnCreate();

            _preferences = GetSharedPreferences("SevenMinuteWorkoutPreferences", FileCreationMode.Private);
            _connectivityManager = (ConnectivityManager)GetSystemService(ConnectivityService);
        }
    }
}
