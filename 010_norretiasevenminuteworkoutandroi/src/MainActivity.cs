/*
 * Main screen of the app. OnCreate locks portrait mode, wires three buttons to open other
 * activities, and loads a banner ad unless BaseApplication.HasPremium is set. It then creates the
 * Appirater instance, calls AppLaunched, and schedules a one-shot broadcast to AlarmReceiver seven
 * days ahead. Each OnResume rebuilds a 30-day grid of workout counts from
 * BaseApplication.GetWorkouts. adView is assigned in OnCreate and destroyed in OnDestroy.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Gms.Ads;
using Android.Content.PM;

namespace norretia.sevenminuteworkout.android
{
	[Activity (Label = "7 Minute Workout", MainLauncher = true)]
	public class MainActivity : Activity
	{
		private AdView adView;

		public MainActivity()
		{
			
		}

		protected override void OnDestroy ()
		{
			// adView is assigned only in OnCreate, so this relies on OnCreate having run first.
			adView.Destroy ();
			base.OnDestroy ();
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			RequestedOrientation = ScreenOrientation.Portrait;

			// Set our view from the "main" layout resource
			SetContentView (Resource.Layout.Main);

			var instructionsButton = FindViewById<Button>(Resource.Id.ShowInstructionsButton);
			instructionsButton.Click += delegate {
				StartActivity(typeof(InstructionVideosActivity)); 
			};

			var startWorkoutButton = FindViewById<Button>(Resource.Id.StartWorkoutButton);
			startWorkoutButton.Click += delegate {
				StartActivity(typeof(WorkoutActivity));
			};

			var settingsButton = FindViewById<Button>(Resource.Id.SettingsButton);
			settingsButton.Click += delegate {
				StartActivity(typeof(SettingsActivity));
			};

			adView = FindViewById<AdView> (Resource.Id.adView);
			AdRequest adRequest = new AdRequest.Builder().Build();
			if (!BaseApplication.HasPremium) {
				adView.LoadAd (adRequest);
			} else {
				Console.WriteLine ("Has premium, not loading ads");
				adView.Visibility = ViewStates.Gone;
			}

			// Appirater 
			BaseApplication.AppiraterInstance = new Appirater(this) ;
			BaseApplication.AppiraterInstance.AppLaunched (true);


			//Schedule local notifications
			Intent myIntent = new Intent (this, typeof(AlarmReceiver));
			myIntent.PutExtra ("isNagScreen", true);
			// A distinct action keeps this pending intent apart from other reminders sent to the same receiver.
			myIntent.SetAction ("norretia.sevenminuteworkout.android.NAG_REMINDER");
			// Request code 0 with the same action and UpdateCurrent matches the earlier pending
			// intent on every launch, so Set replaces the alarm instead of adding another. The
			// reminder therefore always falls seven days after the latest launch.
			PendingIntent pendingintent = PendingIntent.GetBroadcast (this, 0, myIntent, PendingIntentFlags.UpdateCurrent);
			AlarmManager manager = GetSystemService (Android.Content.Context.AlarmService) as AlarmManager;
			// ElapsedRealtime counts from boot, including sleep; seven days is 604,800,000 ms.
			manager.Set (AlarmType.ElapsedRealtime, Android.OS.SystemClock.ElapsedRealtime() + (long)TimeSpan.FromDays (7).TotalMilliseconds, pendingintent);
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			RenderProgress ();
		}

		/// <summary>
		/// Fills rows of seven cells, newest day first. Cells 0 to 6 are today back to six days
		/// ago, four rows fill 28 days, and days 28 and 29 go in a fifth row.
		/// </summary>
		void RenderProgress ()
		{
			int weekCount = 0;
			int rowCount = 0;
			var workouts = BaseApplication.GetWorkouts ();

			var ll = new LinearLayout (this);

			var llLayout = FindViewById<LinearLayout> (Resource.Id.upperLinearLayout);
			// Clearing first stops each resume from stacking another grid under the old one.
			llLayout.RemoveAllViewsInLayout ();
			llLayout.AddView (ll);

			for (int i = 0; i < 30; i++)
			{
				var date = DateTime.Today.AddDays(-i);
				var dayWorkouts = workouts.Count (x => x.Date == date.Date);
				bool completed = dayWorkouts > 0;
				var view = LayoutInflater.Inflate (Resource.Layout.GridRow, null);
				var indicatorRes = !completed ? 

					Resource.Drawable.StatusCircleRed : Resource.Drawable.StatusCircle;


				view.FindViewById<ImageView>(Resource.Id.progressImage).SetImageResource(indicatorRes);
				view.FindViewById<TextView>(Resource.Id.workoutSuccessText).Text = dayWorkouts > 0 ? dayWorkouts.ToString() : string.Empty;


				rowCount++;


				ll.AddView (view);
				// rowCount reaches 7 after the seventh cell, which starts a new row.
				if (rowCount > 6) {
					rowCount = 0; 
					weekCount++;
					ll = new LinearLayout(this);
					llLayout.AddView(ll);
				}
			}
		}

		protected override void OnStart ()
		{
			base.OnStart();
		}

		protected override void OnStop ()
		{
			base.OnStop();

		}

	}
}
