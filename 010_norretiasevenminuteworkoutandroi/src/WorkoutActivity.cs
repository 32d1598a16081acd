/*
 * Runs the timed circuit. A one-second System.Timers.Timer counts down _timeLeft, and each tick is
 * marshalled onto the UI thread, where _isResting and _exerciseNumber decide the next phase.
 * OnCreate loads the list, shuffled if the setting asks for it, along with the durations, then
 * waits on the ConfirmStart dialog. StartExercise runs a get-ready countdown flagged as resting,
 * so its end begins the first exercise. After that, exercises and rests alternate until the last
 * exercise hands over to FinishedActivity. Voice cues are chained through Playsound's completion
 * handler and the one-shot DelayedCall timers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Gms.Ads;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;

namespace norretia.sevenminuteworkout.android
{
	[Activity (Label = "Workout")]			
	public class WorkoutActivity : Android.App.Activity
	{
		/// <summary>
		/// Key is the exercise's fixed number and selects its audio asset. Value is the displayed
		/// name. After a shuffle, position and Key no longer match.
		/// </summary>
		private List<KeyValuePair<int, string>> _exercises;
	    /// <summary>
	    /// Zero-based position in _exercises of the current or upcoming exercise.
	    /// </summary>
	    private int _exerciseNumber;
	    private TextView _nextUp;
	    private TextView _title;
	    private TextView _titleBar;
	    private TextView _timer;
	    /// <summary>
	    /// This is also true during the get-ready countdown, which is why the end of that countdown
	    /// starts an exercise.
	    /// </summary>
	    private bool _isResting;
	    private int _timeLeft;
        private int _restTime = 10;
        private int _exerciseTime = 30;
	    private System.Timers.Timer _timerInstance;
	    private Random _random = new Random();
	    /// <summary>
	    /// Holds the most recently scheduled one-shot timer so that OnStop can dispose it.
	    /// </summary>
	    private System.Threading.Timer _delayedTimer;
	    /// <summary>
	    /// Playsound releases this player before each new cue, so starting a cue cuts off any sound
	    /// still playing.
	    /// </summary>
	    private MediaPlayer _player;
	    private InterstitialAd _interstitial;

	    /// <summary>
	    /// Disabling the timer freezes _timeLeft, and the dialog cannot be cancelled, so the user
	    /// must pick one button. Choosing stop shows the ad only if it loaded. For premium users
	    /// the HasPremium test stops the check before the null _interstitial is touched.
	    /// </summary>
	    private void PauseExercise()
	    {
	        _timerInstance.Enabled = false;
            new AlertDialog.Builder(this)
                .SetCancelable(false)
                .SetTitle("Paused")
                .SetMessage("You're not quitting, right?")
                .SetPositiveButton("No, resume!", (e,o) =>
                {
                    _timerInstance.Enabled = true;
                })
                .SetNegativeButton("Yes, stop!", (e,o) =>
                {
                    if (!BaseApplication.HasPremium && _interstitial.IsLoaded)
                        _interstitial.Show();

                    Finish();
                })
                .Show();
	    }


        protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
		    RequestedOrientation = ScreenOrientation.Portrait;

			SetContentView (Resource.Layout.Workout);

            _exercises = new List<KeyValuePair<int, string>>
	        {
                new KeyValuePair<int, string>(1, "Jumping jacks"),
                new KeyValuePair<int, string>(2, "Wall sit"),
                new KeyValuePair<int, string>(3, "Push-up"),
                new KeyValuePair<int, string>(4, "Abdominal crunch"),
                new KeyValuePair<int, string>(5, "Step up onto chair"),
                new KeyValuePair<int, string>(6, "Squat"),
                new KeyValuePair<int, string>(7, "Triceps dip on chair"),
                new KeyValuePair<int, string>(8, "Plank"),
                new KeyValuePair<int, string>(9, "High knees running in place"),
                new KeyValuePair<int, string>(10, "Lunges"),
                new KeyValuePair<int, string>(11, "Push-up and rotation"),
                new KeyValuePair<int, string>(12, "Side plank")
	    };

		    if (BaseApplication.RandomizeExerciseOrder)
                _exercises = _exercises.OrderBy(item => _random.Next()).ToList();

            _restTime = BaseApplication.RestDuration;
            _exerciseTime = BaseApplication.ExerciseDuration;

		    FindViewById<Button>(Resource.Id.quit_button).Click += (sender, e) => PauseExercise();

		    _timerInstance = new System.Timers.Timer(1000);
		    // Elapsed fires on a thread-pool thread, which is why TimerTicked goes through
		    // RunOnUiThread.
		    _timerInstance.Elapsed += (sender, e) => TimerTicked();

		    // LoadUi has to run first because LoadNextExercise writes to the views it looks up.
		    LoadUi();
		    LoadNextExercise();

		    // The timer starts only from the dialog's positive button, so the countdown waits for
		    // confirmation.
		    ConfirmStart();

            if (BaseApplication.HasPremium) return;

		    _interstitial = new InterstitialAd(this);
		    _interstitial.AdUnitId = "YOUR_WORKOUT_INTERSTITIAL_AD_UNIT_ID";

		    var adRequest = new AdRequest.Builder()
		        .Build();
		    _interstitial.LoadAd(adRequest);
		}

	    private void ConfirmStart()
	    {
	        new AlertDialog.Builder(this)
                .SetCancelable(false)
                .SetTitle("Ready?")
                .SetMessage("Have a chair ready for step ups and tricep dips. Let's do this!")
                .SetPositiveButton("I'm ready!", (e, o) => StartExercise())
                .SetNegativeButton("Wait, not yet", (e, o) => Finish())
                .Show();
	    }

	    private void PlayNumber(int number, string ending)
	    {
            Playsound("number_" + number, "seconds_" + ending);
	    }

	    /// <summary>
	    /// Each tick displays the value and then decrements it. A phase of N seconds therefore
	    /// shows N down to 0 and ends on the following tick. With a 30-second exercise, the spoken
	    /// count plays when 20 and 10 are displayed. At 30 only 1 second has elapsed, which is not
	    /// more than 4, and at 0 the value -1 is not above 5. Rest and get-ready phases stay silent
	    /// here.
	    /// </summary>
	    private void TimerTicked()
	    {
	        RunOnUiThread(() =>
            {
                _timer.Text = _timeLeft.ToString();
                _timeLeft--;
                if (!_isResting
                    && ((_timeLeft + 1) % 10) == 0
                    && (_exerciseTime - _timeLeft) > 4
                    && _timeLeft > 5)
                    
                    PlayNumber(_timeLeft+1, "left");

                // Once _timeLeft reaches -1, the timer stops and the next phase is chosen. After a
                // rest or the get-ready countdown, an exercise begins. After the exercise at
                // position Count-1, the workout finishes. Otherwise a rest starts.
                if (_timeLeft < 0)
                {
                    _timerInstance.Enabled = false;
                    if (_isResting)
                        BeginExercise();
                    else if (_exerciseNumber + 1 == _exercises.Count)
                        Finished();
                    else
                        Rest();
                }
            });
	    }

	    private void BeginExercise()
	    {
	        _isResting = false;
	        _timeLeft = _exerciseTime;
	        // The last exercise has no successor, so the label is cleared.
	        _nextUp.Text = _exerciseNumber+1 != _exercises.Count ? "Next up: " + _exercises[_exerciseNumber + 1].Value : string.Empty;
	        _title.Text = _exercises[_exerciseNumber].Value;
	        _timer.Text = _timeLeft.ToString();
	        _timerInstance.Start();
	        Playsound("begin", _exercises[_exerciseNumber].Key.ToString());
	    }

	    /// <summary>
	    /// Because the period is Infinite, job runs once after delay milliseconds, on a thread-pool
	    /// thread rather than the UI thread.
	    /// </summary>
	    private void DelayedCall(Action job, int delay)
	    {
            _delayedTimer = new System.Threading.Timer(o => job(),
                null, delay, Timeout.Infinite);
	    }

	    private void Finished()
	    {
	        StartActivity(typeof (FinishedActivity));
	        Finish();
	    }

	    /// <summary>
	    /// The position advances first, so during the rest the title bar, the progress and "Next
	    /// up" already show the coming exercise. For example, when position 0 ends, the bar reads
	    /// "Exercise 2 of 12".
	    /// </summary>
	    private void Rest()
	    {
	        _exerciseNumber++;
	        LoadNextExercise();
	        _timeLeft = _restTime;
	        _isResting = true;
	        _title.Text = "Rest!";
	        _timer.Text = _timeLeft.ToString();
	        _timerInstance.Start();

            PlayNumber(_restTime, "rest");
	        Playsound("rest_for", "number_" + _restTime, "seconds");

            // Three seconds into the rest "next_up" plays, and one second after that the number
            // asset of the new position plays.
            DelayedCall(() =>
            {
                Playsound("next_up");
                DelayedCall(() => Playsound(_exercises[_exerciseNumber].Key.ToString()), 1000);
            }, 3000);
	    }

	    private void StartExercise()
	    {
            Console.WriteLine("Start exercise");
	        _title.Text = "Get Ready!";
	        _isResting = true;
	        // The get-ready countdown is always 10 seconds, whatever RestDuration is set to.
	        _timeLeft = 10;
	        _timerInstance.Start();

	        Playsound("get_ready");
	        DelayedCall(() => Playsound("next_up", _exercises[_exerciseNumber].Key.ToString()), 2000);
	    }

        /// <summary>
        /// Plays sounds/{name}.mp3 and chains up to two more files. When it completes, followedBy
        /// plays 50 ms later with andThen as its follower. For example, ("rest_for", "number_10",
        /// "seconds") plays three files in order. A missing asset makes OpenFd throw.
        /// </summary>
        private void Playsound(string name, string followedBy = null, string andThen = null)
        {
            if(_player != null)
            {
                _player.Release();
                _player.Dispose();
            }

            _player = new MediaPlayer();
            var fd = Assets.OpenFd("sounds/" + name + ".mp3");
            _player.SetDataSource(fd.FileDescriptor, fd.StartOffset, fd.Length);
            _player.Looping = false;
            _player.Completion += (sender, e) =>
            {
                if (followedBy != null)
                    DelayedCall(() => Playsound(followedBy, andThen), 50);
            };
            _player.Prepare();
            _player.Start();
	    }

	    private void LoadNextExercise()
	    {
	        _titleBar.Text = string.Format("Exercise {0} of 12", (_exerciseNumber + 1));
            RenderProgress();
	        _nextUp.Text = "Next up: " + _exercises[_exerciseNumber].Value;
	    }

        /// <summary>
        /// Rebuilds all twelve indicators on every call. Items up to and including the current
        /// position are marked done. index reaches 7 at i = 6, which moves the stack level to 1, so
        /// items 1–6 go to the left layout and items 7–12 go to the right.
        /// </summary>
        private void RenderProgress()
        {
          var progressLeft = FindViewById<LinearLayout>(Resource.Id.progress_indicator_left);
            var progressRight = FindViewById<LinearLayout>(Resource.Id.progress_indicator_right);

            progressLeft.RemoveAllViewsInLayout();
            progressRight.RemoveAllViewsInLayout();

            var stackLevel = 0;
            var index = 0;

            for (var i = 0; i < 12; i++)
            {
                var view = LayoutInflater.Inflate(Resource.Layout.ProgressIndicatorItem, null);
                var status = (i <= _exerciseNumber )
                    ? Resource.Drawable.exercise_done
                    : Resource.Drawable.exercise_to_go; 

                view.FindViewById<ImageView>(Resource.Id.imageView1).SetImageResource(status);
                view.FindViewById<TextView>(Resource.Id.exercise_number).Text = (i+1).ToString();

                index++;
                if (index > 6)
                {
                    index = 0;
                    stackLevel++;
                }
                if (stackLevel == 0)
                    progressLeft.AddView(view);
                else
                    progressRight.AddView(view);
            }
        }

        private void LoadUi()
	    {
	        _title = FindViewById<TextView>(Resource.Id.exercise_title);
	        _titleBar = FindViewById<TextView>(Resource.Id.title_bar);
	        _timer = FindViewById<TextView>(Resource.Id.countdown_timer);
	        _nextUp = FindViewById<TextView>(Resource.Id.next_exercise_label);
	    }

	    /// <summary>
	    /// Back opens the pause dialog instead of leaving the activity.
	    /// </summary>
	    public override void OnBackPressed()
	    {
	        PauseExercise();
	    }

	    protected override void OnStart()
		{
			base.OnStart ();

		}

		protected override void OnStop()
		{
			base.OnStop();
		    // Disposing the timer keeps a pending delayed cue from firing after the activity stops
		    // being visible.
		    if (_delayedTimer != null)
		        _delayedTimer.Dispose();
		}
	}
}
