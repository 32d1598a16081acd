/*
 * Shows the in-game pause menu with resume, exit, settings and a sound toggle, sized by one of two
 * variants chosen from IceCore.Resolution.TinyMode. Resume and the back key replace this screen
 * with a new ScreenGame, settings is pushed on top, and exit ends the session. While the menu is
 * open, Update saves the running game to the recent slot once after a short delay. The exit
 * handler reads the same gameSaved flag and saves only if Update has not done so yet.
 */
using System;
using System.Collections.Generic;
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
	public class ScreenPause : Screen
	{
		Button resume;
		Button exit;
		Button settings;
		Button mute;

		private void InitializeTiny()
		{
			resume = new Button {
				Text = "RESUME",
				Position = IceCore.Resolution.Size.Part (.5f, 0.55f),
				Font = "fonts/quadfont",
				Size = 130,
				Color = Color.YellowGreen
			};
			exit = new Button {
				Text = "EXIT",
				Position = IceCore.Resolution.Size.Part (.5f, 0.75f),
				Font = "fonts/quadfont",
				Size = 55,
				Color = Color.WhiteSmoke
			};
			settings = new Button {
				Text = "SETTINGS",
				Position = IceCore.Resolution.Size.Part (.5f, 0.9f),
				Font = "fonts/quadfont",
				Size = 55,
				Color = Color.WhiteSmoke
			};
			// The label reflects the stored MuteSound value when the menu opens and names the
			// action a click would take.
			mute = new Button {
				Text = IceCore.SaveManager.MuteSound ? "UNMUTE" : "MUTE",
				Position = IceCore.Resolution.Size.Part (.9f, 0.08f),
				Font = "fonts/quadfont",
				Size = 60,
				Color = Color.WhiteSmoke
			};
		}

		private void InitializeNormal()
		{
			resume = new Button {
				Text = "RESUME",
				Position = IceCore.Resolution.Size.Part (.5f, 0.6f),
				Font = "fonts/quadfont",
				Size = 80,
				Color = Color.YellowGreen
			};
			exit = new Button {
				Text = "EXIT",
				Position = IceCore.Resolution.Size.Part (.5f, 0.77f),
				Font = "fonts/quadfont",
				Size = 50,
				Color = Color.WhiteSmoke
			};
			settings = new Button {
				Text = "SETTINGS",
				Position = IceCore.Resolution.Size.Part (.5f, 0.9f),
				Font = "fonts/quadfont",
				Size = 50,
				Color = Color.WhiteSmoke
			};
			mute = new Button {
				Text = IceCore.SaveManager.MuteSound ? "UNMUTE" : "MUTE",
				Position = IceCore.Resolution.Size.Part (.9f, 0.08f),
				Font = "fonts/quadfont",
				Size = 30,
				Color = Color.WhiteSmoke
			};
		}

		public override void Initialize()
		{
			if (IceCore.Resolution.TinyMode) {
				InitializeTiny ();
			} else {
				InitializeNormal ();
			}
		
			resume.Clicked += delegate {
				IceCore.ScreenManager.ChangeScreen(new ScreenGame());
			};
			exit.Clicked += delegate {
				//Tracker
				string eventName = "GameExited";
				// Analytics payload for the exit event: each game setting and TotalTime is sent as
				// its ToString text.
				var eventProperties = new Dictionary<string, string> {
					{ "Difficulty", IceCore.Game.DifficultyMode.ToString() },
					{ "WorldSize", IceCore.Game.WorldSize.ToString() },
					{ "ControlMode", IceCore.Game.ControlMode.ToString() },
					{ "LoadFromRecent", IceCore.Game.LoadFromRecent.ToString() },
					{ "FirstPlay", IceCore.Game.FirstPlay.ToString() },
					{ "GameTime", IceCore.Game.TotalTime.ToString() }
				};
				Xamarin.Insights.Track (eventName, eventProperties);

				// Saves here only when the delayed save in Update has not yet run, which covers
				// exiting within the first second of the pause.
				if (!gameSaved)
					IceCore.Game.SaveGameToRecent ();

				IceCore.EndGame ();

				// Handed to ScreenAd. When invoked, it starts a tween that waits 0.2 s and then
				// switches to ScreenMain.
				Action show = delegate {
					var t = IceCore.TweenManager.CreateTween ();
					t.Wait (TimeSpan.FromSeconds (0.2));
					t.Call (delegate {
						IceCore.ScreenManager.ChangeScreen (new ScreenMain ());
					});
					t.Start ();
				};

				// Premium players go straight to ScreenMain; all others pass through ScreenAd
				// first.
				if (IceCore.SaveManager.IsPremium) {
					IceCore.ScreenManager.ChangeScreen (new ScreenMain ());
				} else {
					IceCore.ScreenManager.ChangeScreen (new ScreenAd (show));
				}
			};
			mute.Clicked += delegate {
				// Flips the stored flag and rewrites the label, so the label always names the
				// opposite of the current state.
				IceCore.SaveManager.MuteSound = !IceCore.SaveManager.MuteSound;
				mute.Text = IceCore.SaveManager.MuteSound ? "UNMUTE" : "MUTE";
			};
			settings.Clicked += delegate {
				// This is the only transition here that uses PushScreen; every other one calls
				// ChangeScreen.
				IceCore.ScreenManager.PushScreen(new ScreenSettings());
			};

			AddElement (resume);
			AddElement (exit);
			AddElement (settings);
			RegisterButton (resume);
			RegisterButton (exit);
			RegisterButton (settings);
			base.Initialize ();
		}


		/// <summary>
		/// Sum of the dt values passed to Update since this screen was created; it drives the
		/// one-time auto-save.
		/// </summary>
		float saveEleapsed;
		/// <summary>
		/// Set by Update after its save; read by the exit handler to skip a second save.
		/// </summary>
		bool gameSaved;
		public override void Update (float dt)
		{
			saveEleapsed += dt;
			// The save fires on the first update where the total exceeds 1. With a dt of 0.016
			// that is the 63rd update (63 × 0.016 = 1.008).
			if(saveEleapsed>1 && !gameSaved){
				gameSaved = true;
				IceCore.Game.SaveGameToRecent();
			}
			base.Update (dt);
		}

		protected override void OnBackKey ()
		{
			IceCore.ScreenManager.ChangeScreen (new ScreenGame ());
			base.OnBackKey ();
		}
	}
}
