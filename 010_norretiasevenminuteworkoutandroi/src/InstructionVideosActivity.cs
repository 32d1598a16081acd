/*
 * Builds the instruction screen from a fixed list of twelve Instruction entries. It inflates one
 * row per entry into a LinearLayout and fills in the number and name. Tapping a row's details area
 * sends an ACTION_VIEW intent for the clip's YouTube watch URL, so whatever app handles that URL
 * opens it. Instruction only holds the number, name and clip id.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Net;
using Android.Content.PM;

namespace norretia.sevenminuteworkout.android
{
	[Activity (Label = "Instruction Videos")]			
	public class InstructionVideosActivity : Activity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
		    RequestedOrientation = ScreenOrientation.Portrait;

			SetContentView (Resource.Layout.VideoList);

	        // The numbers and names follow the same order as the exercise list in WorkoutActivity,
	        // so an edit to one list should be made in the other as well.
	        var instructions = new List<Instruction>
	        {
                new Instruction(1, "Jumping jacks", "n745BffnR4A"),
                new Instruction(2, "Wall sit", "y-wV4Venusw"),
                new Instruction(3, "Push-up", "Eh00_rniF8E"),
                new Instruction(4, "Abdominal crunch", "72l6jovM0cg"),
                new Instruction(5, "Step up onto chair", "aajhW7DD1EA"),
                new Instruction(6, "Squat", "auy654Sr30o"),
                new Instruction(7, "Triceps dip on chair", "3nhqz1DgzN8"),
                new Instruction(8, "Plank", "N_KvZd-Ofl0"),
                new Instruction(9, "High knees running in place", "kMFv3Alg-Gc"),
                new Instruction(10, "Lunges", "COKYKgQ8KR0"),
                new Instruction(11, "Push-up and rotation", "-rkcPT5MNyM"),
                new Instruction(12, "Side plank", "NXr4Fw8q60o"), 
	        };

            var container = FindViewById<LinearLayout>(Resource.Id.video_container);
	        foreach (var item in instructions)
	        {
	            // With a null parent, the layout params from the row's XML root are dropped, and
	            // AddView applies the container's defaults.
	            var view = LayoutInflater.Inflate(Resource.Layout.VideoListItem, null);
	            view.FindViewById<TextView>(Resource.Id.exercise_number).Text = item.Number.ToString();
	            view.FindViewById<TextView>(Resource.Id.name).Text = item.Name;
	            // The click lambda captures this copy, so each row opens its own clip.
	            var itemShadow = item;
	            view.FindViewById<LinearLayout>(Resource.Id.details_layout).Click += (sender,e)=>
	                StartActivity (new Intent(Intent.ActionView, 
                       Android.Net.Uri.Parse ("http://www.youtube.com/watch?v=" + itemShadow.ClipId)));

                container.AddView(view);
	        }
		}

		protected override void OnStart ()
		{
			base.OnStart ();

		}

		protected override void OnStop()
		{
			base.OnStop();

		}
	}

    /// <summary>
    /// Number and Name are only displayed. ClipId is appended to the watch URL.
    /// </summary>
    public class Instruction
    {
        public int Number;
        public string Name;
        public string ClipId;

        public Instruction(int number, string name, string clip)
        {
            Number = number;
            Name = name;
            ClipId = clip;
        }
    }
}
