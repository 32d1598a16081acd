/*
 * Offers to resume the game kept in the recent-game save or to start over, using one of two
 * layouts chosen by IceCore.Resolution.TinyMode. Resume builds an IceGame flagged LoadFromRecent
 * and sends it through ScreenGameLoading. From there it goes straight to ScreenGame for premium
 * players or through ScreenAd first for others. New game deletes the save before opening
 * ScreenPlay; the arrow and the back key return to ScreenMain.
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
	public class ScreenRecentGame : Screen
	{
		Button text;
		Button load;
		Button skip;
		Button back;

		private void InitializeTiny()
		{
			text = new Button {
				Text = "THERE IS A SAVED GAME",
				Position = IceCore.Resolution.Size.Part (.5f, 0.25f),
				Font = "fonts/quadfont",
				Size = 65,
				Color = Color.WhiteSmoke
			};
			load = new Button {
				Text = "RESUME",
				Position = IceCore.Resolution.Size.Part (.5f, 0.55f),
				Font = "fonts/quadfont",
				Size = 130,
				Color = Color.YellowGreen
			};
			skip = new Button {
				Text = "NEW GAME",
				Position = IceCore.Resolution.Size.Part (.5f, 0.85f),
				Font = "fonts/quadfont",
				Size = 65,
				Color = Color.WhiteSmoke
			};
			back = new Button {
				Text = "<<",
				Position = IceCore.Resolution.Size.Part (.1f, 0.1f),
				Font = "fonts/quadfont",
				Size = 100,
				Color = Color.WhiteSmoke
			};
		}

		private void InitializeNormal()
		{
			text = new Button {
				Text = "THERE IS A SAVED GAME",
				Position = IceCore.Resolution.Size.Part (.5f, 0.25f),
				Font = "fonts/quadfont",
				Size = 50,
				Color = Color.WhiteSmoke
			};
			load = new Button {
				Text = "RESUME",
				Position = IceCore.Resolution.Size.Part (.5f, 0.6f),
				Font = "fonts/quadfont",
				Size = 80,
				Color = Color.YellowGreen
			};
			skip = new Button {
				Text = "NEW GAME",
				Position = IceCore.Resolution.Size.Part (.5f, 0.8f),
				Font = "fonts/quadfont",
				Size = 50,
				Color = Color.WhiteSmoke
			};
			back = new Button {
				Text = "<<",
				Position = IceCore.Resolution.Size.Part (.1f, 0.1f),
				Font = "fonts/quadfont",
				Size = 70,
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
		
			load.Clicked += delegate {
				IceGame game = new IceGame ();
				// Unlike ScreenPlay, no difficulty, size, colour or control mode is set here;
				// LoadFromRecent is the only field assigned.
				game.LoadFromRecent = true;
				IceCore.ScreenManager.ChangeScreen(new ScreenGameLoading
					{
						Game = game,
						Callback = delegate{
							
							// Handed to ScreenAd. When invoked, it waits 0.2 s through a tween and
							// then opens ScreenGame.
							Action show = delegate {
								var t = IceCore.TweenManager.CreateTween ();
								t.Wait (TimeSpan.FromSeconds (0.2));
								t.Call (delegate {
									IceCore.ScreenManager.ChangeScreen (new ScreenGame ());
								});
								t.Start ();
							};

							// Premium players skip the ad and reach ScreenGame without the 0.2 s
							// delay.
							if (IceCore.SaveManager.IsPremium) {
								IceCore.ScreenManager.ChangeScreen (new ScreenGame ());
							} else {
								IceCore.ScreenManager.ChangeScreen (new ScreenAd (show));
							}
						}	
					});
			};
			skip.Clicked += delegate {
				// The save is deleted before ScreenPlay opens, so choosing new game discards the
				// resumable match.
				IceCore.SaveManager.RemoveRecentGame();
				IceCore.ScreenManager.ChangeScreen(new ScreenPlay());
			};
			// The arrow reuses OnBackKey, so both paths lead to ScreenMain.
			back.Clicked += OnBackKey;

			AddElement (text);
			AddElement (load);
			AddElement (back);
			AddElement (skip);
			RegisterButton (load);
			RegisterButton (skip);
			base.Initialize ();
		}

		protected override void OnBackKey ()
		{
			IceCore.ScreenManager.ChangeScreen (new ScreenMain ());
			base.OnBackKey ();
		}
	}
}
