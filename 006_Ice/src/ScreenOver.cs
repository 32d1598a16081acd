/*
 * Presents a game-over summary with a heading, a loss message, the elapsed time, the player team's
 * points and an OK button. Initialize first clears the recent-game save. It then picks one of two
 * layouts by IceCore.Resolution.TinyMode; both layouts fill the same five fields and differ only
 * in text sizes. The OK button and the back key each end the game and return to ScreenMain.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using BlueTween;
using Microsoft.Xna.Framework.Input.Touch;
using Android.Media;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.OS;
using Microsoft.Xna.Framework.Input;

namespace Ice
{
	public class ScreenOver : Screen
	{
		Button over; 
		Button text1;
		Button stat1;
		Button stat2;

		Button exit;

		/// <summary>
		/// Layout for TinyMode. It uses the same texts and positions as InitializeNormal but larger
		/// Size values, for example 110 against 100 for the heading and 100 against 90 for OK.
		/// </summary>
		private void InitializeTiny()
		{
			over = new Button {
				Text = "GAME OVER",
				Position = IceCore.Resolution.Size.Part (.5f, 0.2f),
				Font = "fonts/quadfont",
				Size = 110,
				Color = Color.Orange
			};
			text1 = new Button {
				Text = "YOU LOST ALL YOUR BASES =[",
				Position = IceCore.Resolution.Size.Part (.5f, 0.32f),
				Font = "fonts/quadfont",
				Size = 50,
				Color = Color.WhiteSmoke
			};
			// TotalTime is read as seconds. The mm\:ss format prints only the minutes and seconds
			// components, so 754 seconds shows as 12:34, while 3725 seconds (1 h 2 min 5 s) shows
			// as 02:05. The colon is escaped because custom TimeSpan formats accept it as a
			// literal only when escaped.
			var time = TimeSpan.FromSeconds (IceCore.Game.TotalTime);
			stat1 = new Button {
				Text = "TIME: " + time.ToString(@"mm\:ss"),
				Position = IceCore.Resolution.Size.Part (.5f, 0.5f),
				Font = "fonts/quadfont",
				Size = 60,
				Color = Color.WhiteSmoke
			};
			stat2 = new Button {
				Text = "POINTS: " + IceCore.Game.PlayerTeam.Points,
				Position = IceCore.Resolution.Size.Part (.5f, 0.65f),
				Font = "fonts/quadfont",
				Size = 60,
				Color = Color.WhiteSmoke
			};

			exit = new Button {
				Text = "OK",
				Position = IceCore.Resolution.Size.Part (.5f, 0.85f),
				Font = "fonts/quadfont",
				Size = 100,
				Color = Color.YellowGreen
			};
		}

		private void InitializeNormal()
		{
			over = new Button {
				Text = "GAME OVER",
				Position = IceCore.Resolution.Size.Part (.5f, 0.2f),
				Font = "fonts/quadfont",
				Size = 100,
				Color = Color.Orange
			};
			text1 = new Button {
				Text = "YOU LOST ALL YOUR BASES =[",
				Position = IceCore.Resolution.Size.Part (.5f, 0.32f),
				Font = "fonts/quadfont",
				Size = 40,
				Color = Color.WhiteSmoke
			};
			var time = TimeSpan.FromSeconds (IceCore.Game.TotalTime);
			stat1 = new Button {
				Text = "TIME: " + time.ToString(@"mm\:ss"),
				Position = IceCore.Resolution.Size.Part (.5f, 0.5f),
				Font = "fonts/quadfont",
				Size = 60,
				Color = Color.WhiteSmoke
			};
			stat2 = new Button {
				Text = "POINTS: " + IceCore.Game.PlayerTeam.Points,
				Position = IceCore.Resolution.Size.Part (.5f, 0.65f),
				Font = "fonts/quadfont",
				Size = 60,
				Color = Color.WhiteSmoke
			};

			exit = new Button {
				Text = "OK",
				Position = IceCore.Resolution.Size.Part (.5f, 0.85f),
				Font = "fonts/quadfont",
				Size = 90,
				Color = Color.YellowGreen
			};
		}

		public override void Initialize()
		{
			// The recent-game save is removed before anything else, so the saved state of this
			// finished match is gone as soon as this screen initializes.
			IceCore.SaveManager.RemoveRecentGame ();
			if (IceCore.Resolution.TinyMode) {
				InitializeTiny ();
			} else {
				InitializeNormal ();
			}

			// OK switches to ScreenMain and then calls IceCore.EndGame; the back key makes the
			// same two calls in the reverse order.
			exit.Clicked += delegate {
				IceCore.ScreenManager.ChangeScreen(new ScreenMain());
				IceCore.EndGame();
			};

			AddElement (over);
			AddElement (text1);
			AddElement (stat1);
			AddElement (stat2);
			AddElement (exit);
			// Only the OK button is registered; the other four elements are display-only labels
			// built with the Button type.
			RegisterButton (exit);
			base.Initialize ();
		}

		protected override void OnBackKey ()
		{
			IceCore.EndGame ();
			IceCore.ScreenManager.ChangeScreen (new ScreenMain ());
			base.OnBackKey ();
		}
	}
}
