/*
 * Asks the player to rate the game, showing a rate button and a later button in one of two size
 * variants chosen by IceCore.Resolution.TinyMode. Both buttons and the back key return to
 * ScreenMain. Only the rate button records IsRated, saves, and opens the store page.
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
	public class ScreenRate : Screen
	{
		Button title;
		Button rate;
		Button later;

		private void InitializeTiny()
		{
			title = new Button {
				Text = "WE NEED YOU!",
				Position = IceCore.Resolution.Size.Part (.5f, 0.2f),
				Font = "fonts/quadfont",
				Size = 90,
				Color = Color.Orange
			};
			rate = new Button {
				Text = "RATE THE GAME!",
				Position = IceCore.Resolution.Size.Part (.5f, 0.6f),
				Font = "fonts/quadfont",
				Size = 110,
				Color = Color.YellowGreen
			};
			later = new Button {
				Text = "LATER",
				Position = IceCore.Resolution.Size.Part (.5f, 0.85f),
				Font = "fonts/quadfont",
				Size = 50,
				Color = Color.WhiteSmoke
			};
		}

		private void InitializeNormal()
		{
			title = new Button {
				Text = "WE NEED YOU!",
				Position = IceCore.Resolution.Size.Part (.5f, 0.2f),
				Font = "fonts/quadfont",
				Size = 70,
				Color = Color.Orange
			};
			rate = new Button {
				Text = "RATE THE GAME!",
				Position = IceCore.Resolution.Size.Part (.5f, 0.6f),
				Font = "fonts/quadfont",
				Size = 90,
				Color = Color.YellowGreen
			};
			later = new Button {
				Text = "LATER",
				Position = IceCore.Resolution.Size.Part (.5f, 0.85f),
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
		
			// The screen change is requested first, and IsRated is saved before the store is
			// opened, so the flag persists even if opening the store fails.
			rate.Clicked += delegate {
				IceCore.ScreenManager.ChangeScreen(new ScreenMain());
				IceCore.SaveManager.IsRated = true;
				IceCore.SaveManager.Save();
				ShowRate();
			};
			later.Clicked += delegate {
				IceCore.ScreenManager.ChangeScreen(new ScreenMain());
			};

			AddElement (title);
			AddElement (rate);
			AddElement (later);
			RegisterButton (rate);
			RegisterButton (later);
			base.Initialize ();
		}

		protected override void OnBackKey ()
		{
			IceCore.ScreenManager.ChangeScreen (new ScreenMain ());
			base.OnBackKey ();
		}

		/// <summary>
		/// Opens the game's own store listing by sending an ActionView intent for a market details
		/// URI built from the activity's package name.
		/// </summary>
		void ShowRate ()
		{
			string appPackageName = IceCore.AndroidActivity.PackageName;
			var uri = Android.Net.Uri.Parse("market://details?id=" + appPackageName);
			var intent = new Intent(Intent.ActionView, uri);
			// Any exception from StartActivity, such as when no installed app handles that URI, is
			// discarded, and the player is left on ScreenMain.
			try 
			{
				IceCore.AndroidActivity.StartActivity(intent);
			}
			catch {}
		}
	}
}
