/*
 * Builds the new-game setup screen: cycling buttons for world size, difficulty and control mode, a
 * row of team-colour swatches, a start button and a back arrow. The constructor fills three
 * label/value lists. Initialize reads those lists through sizeSelected, difficultySelected and
 * controlSelected, which the click handlers advance before redrawing each label. StartClicked
 * turns the current indices and the chosen colour into an IceGame. It then routes that game
 * through optional help screens, the loading screen, an optional controller overview and, for
 * non-premium players, an ad before ScreenGame.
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
	public class ScreenPlay : Screen
	{
		/// <summary>
		/// Each list pairs the text shown on a button with the setting it selects. The int indices
		/// below point into these lists and start at 0.
		/// </summary>
		List<KeyValuePair<string,WorldSize>> worldSizeSettings;
		List<KeyValuePair<string,DifficultyMode>> difficultySettings;
		List<KeyValuePair<string,ControlMode>> controlSettings;

		Button size;
		Button team;
		Button difficulty;
		Button mode;
		Button start;
		Button back;
		ButtonSelectColorContainer colorContainer;

		int sizeSelected;
		int difficultySelected;
		int controlSelected;

		public ScreenPlay ()
		{
			worldSizeSettings = new List<KeyValuePair<string, WorldSize>> ();
			// Labels and enum values differ here: NORMAL selects WorldSize.Tiny, BIG selects Small
			// and HUGE selects Normal. Index 0, the default, is therefore NORMAL/Tiny.
			worldSizeSettings.Add (new KeyValuePair <string, WorldSize> ("NORMAL", WorldSize.Tiny));
			worldSizeSettings.Add (new KeyValuePair <string, WorldSize> ("BIG", WorldSize.Small));
			worldSizeSettings.Add (new KeyValuePair <string, WorldSize> ("HUGE", WorldSize.Normal));

			difficultySettings = new List<KeyValuePair<string, DifficultyMode>> ();
			difficultySettings.Add (new KeyValuePair <string, DifficultyMode> ("NORMAL", DifficultyMode.Normal));
			difficultySettings.Add (new KeyValuePair <string, DifficultyMode> ("EASY", DifficultyMode.Easy));
			difficultySettings.Add (new KeyValuePair <string, DifficultyMode> ("HARD", DifficultyMode.Hard));
			// PRO is appended only for premium players, so the list has four entries for them and
			// three otherwise. The handlers wrap by Count, so they follow either length.
			if (IceCore.SaveManager.IsPremium)
				difficultySettings.Add (new KeyValuePair <string, DifficultyMode> ("PRO", DifficultyMode.Pro));

			controlSettings = new List<KeyValuePair<string, ControlMode>> ();
			controlSettings.Add (new KeyValuePair <string, ControlMode> ("SIMPLE", ControlMode.Simple));
			controlSettings.Add (new KeyValuePair <string, ControlMode> ("ADVANCED", ControlMode.Advanced));
		}

		/// <summary>
		/// TinyMode layout. It uses larger text and swatches than InitializeTablet at nearly the
		/// same positions.
		/// </summary>
		private void InitializeTiny()
		{
			size = new Button {
				Text = "WORLD SIZE: " + worldSizeSettings [sizeSelected].Key,
				Position = IceCore.Resolution.Size.Part (.5f, 0.12f),
				Font = "fonts/quadfont",
				Size = 60,
				Color = Color.WhiteSmoke
			};
			difficulty = new Button {
				Text = "DIFFICULTY: " + difficultySettings [difficultySelected].Key,
				Position = IceCore.Resolution.Size.Part (.5f, 0.24f),
				Font = "fonts/quadfont",
				Size = 60,
				Color = Color.WhiteSmoke
			};
			mode = new Button {
				Text = "MODE: " + controlSettings [controlSelected].Key,
				Position = IceCore.Resolution.Size.Part (.5f, 0.36f),
				Font = "fonts/quadfont",
				Size = 60,
				Color = Color.WhiteSmoke
			};
			team = new Button {
				Text = "SELECT TEAM:",
				Position = IceCore.Resolution.Size.Part (.5f, 0.48f),
				Font = "fonts/quadfont",
				Size = 40,
				Color = Color.WhiteSmoke
			};
			start = new Button {
				Text = "PLAY!",
				Position = IceCore.Resolution.Size.Part (.5f, 0.85f),
				Font = "fonts/quadfont",
				Size = 100,
				Color = Color.YellowGreen
			};
			back = new Button {
				Text = "<<",
				Position = IceCore.Resolution.Size.Part (.1f, 0.1f),
				Font = "fonts/quadfont",
				Size = 100,
				Color = Color.WhiteSmoke
			};

			colorContainer = new ButtonSelectColorContainer ();
			for (int i = 0; i < colors.Length; i++) {
				Color c = colors [i];
				// Swatch spacing scales with IceCore.Resolution.Scale; for example, a Scale of 0.5
				// gives 160 × 0.5 = 80 units between swatch centres.
				float s = 160 * IceCore.Resolution.Scale;
				// colors.Length / 2 is integer division. With 5 colours the offsets are -2 to 2
				// and the row is centred; with 4 colours they are -2 to 1 and the row sits half a
				// step left of centre.
				float x = IceCore.Resolution.Width / 2 + s * ((float)i - (float)(colors.Length / 2));
				Vector2 pos = new Vector2 (x, IceCore.Resolution.Height * 0.63f);
				var btn = new ButtonSelectColor () {
					Container = colorContainer,
					Color = c,
					Position = pos,
					Size = 80
				};
				// The container holds every swatch; StartClicked later reads
				// colorContainer.Selected from it.
				colorContainer.AddColor (btn);
			}
		}

		private void InitializeTablet()
		{
			size = new Button {
				Text = "WORLD SIZE: " + worldSizeSettings [sizeSelected].Key,
				Position = IceCore.Resolution.Size.Part (.5f, 0.12f),
				Font = "fonts/quadfont",
				Size = 50,
				Color = Color.WhiteSmoke
			};
			difficulty = new Button {
				Text = "DIFFICULTY: " + difficultySettings [difficultySelected].Key,
				Position = IceCore.Resolution.Size.Part (.5f, 0.24f),
				Font = "fonts/quadfont",
				Size = 50,
				Color = Color.WhiteSmoke
			};
			mode = new Button {
				Text = "MODE: " + controlSettings [controlSelected].Key,
				Position = IceCore.Resolution.Size.Part (.5f, 0.36f),
				Font = "fonts/quadfont",
				Size = 50,
				Color = Color.WhiteSmoke
			};
			team = new Button {
				Text = "SELECT TEAM:",
				Position = IceCore.Resolution.Size.Part (.5f, 0.48f),
				Font = "fonts/quadfont",
				Size = 30,
				Color = Color.WhiteSmoke
			};
			start = new Button {
				Text = "PLAY!",
				Position = IceCore.Resolution.Size.Part (.5f, 0.83f),
				Font = "fonts/quadfont",
				Size = 100,
				Color = Color.YellowGreen
			};
			back = new Button {
				Text = "<<",
				Position = IceCore.Resolution.Size.Part (.1f, 0.1f),
				Font = "fonts/quadfont",
				Size = 70,
				Color = Color.WhiteSmoke
			};

			colorContainer = new ButtonSelectColorContainer ();
			for (int i = 0; i < colors.Length; i++) {
				Color c = colors [i];
				float s = 110 * IceCore.Resolution.Scale;
				float x = IceCore.Resolution.Width / 2 + s * ((float)i - (float)(colors.Length / 2));
				Vector2 pos = new Vector2 (x, IceCore.Resolution.Height * 0.6f);
				var btn = new ButtonSelectColor () {
					Container = colorContainer,
					Color = c,
					Position = pos,
					Size = 60
				};
				colorContainer.AddColor (btn);
			}
		}

		public override void Initialize()
		{
			if (IceCore.Resolution.TinyMode) {
				InitializeTiny ();
			} else {
				InitializeTablet ();
			}

			// A plain click on size steps forward by passing 1 to SizeClicked; a side click passes
			// its own side value.
			size.Clicked += delegate {
				SizeClicked (1);
			};
			size.SideClicked += SizeClicked;		
			difficulty.Clicked += delegate {
				// A plain click steps forward and wraps with %. For example, with three entries,
				// index 2 goes to (2 + 1) % 3 = 0.
				difficultySelected = (difficultySelected + 1) % difficultySettings.Count;
				difficulty.Text = "DIFFICULTY: " + difficultySettings [difficultySelected].Key;
			};
			difficulty.SideClicked += delegate(int side) {
				// A side click adds the side value and passes the sum and Count to
				// MyMathHelper.Mod to get the new index.
				difficultySelected = MyMathHelper.Mod (difficultySelected + side, difficultySettings.Count);
				difficulty.Text = "DIFFICULTY: " + difficultySettings [difficultySelected].Key;
			};
			mode.Clicked += delegate {
				controlSelected = (controlSelected + 1) % controlSettings.Count;
				mode.Text = "MODE: " + controlSettings [controlSelected].Key;
			};
			mode.SideClicked += delegate(int side) {
				controlSelected = MyMathHelper.Mod (controlSelected + side, controlSettings.Count);
				mode.Text = "MODE: " + controlSettings [controlSelected].Key;
			};
			// The back arrow shares OnBackKey with the hardware back key.
			back.Clicked += OnBackKey;
			start.Clicked += StartClicked;

			AddElement (size);
			AddElement (difficulty);
			AddElement (team);
			AddElement (start);
			AddElement (back);
			AddElement (mode);
			AddElement (colorContainer);
			RegisterButton (size);
			RegisterButton (difficulty);
			RegisterButton (mode);
			RegisterButton (colorContainer);
			RegisterButton (start);
			base.Initialize ();
		}

		/// <summary>
		/// Only premium players can change the world size. Others get a purchases refresh and
		/// ScreenBuyPremium pushed on top, and sizeSelected stays at its default entry.
		/// </summary>
		void SizeClicked(int side)
		{
			if (IceCore.SaveManager.IsPremium) {
				sizeSelected = MyMathHelper.Mod (sizeSelected + side, worldSizeSettings.Count);
				size.Text = "WORLD SIZE: " + worldSizeSettings [sizeSelected].Key;
			} else {
				IceCore.InAppBillingManager.RefreshPurchases ();
				IceCore.ScreenManager.PushScreen (new ScreenBuyPremium ());
			}
		}

		/// <summary>
		/// Reads the selected indices at click time, builds an IceGame from them and chooses the
		/// route to ScreenGame.
		/// </summary>
		void StartClicked()
		{
			IceGame game = new IceGame ();
			game.DifficultyMode = difficultySettings [difficultySelected].Value;
			game.WorldSize = worldSizeSettings [sizeSelected].Value;
			game.PlayerColor = colorContainer.Selected.Color;
			game.ControlMode = controlSettings [controlSelected].Value;

			#region adCallback

			// Given to ScreenAd. When invoked, it waits 0.2 s through a tween before opening
			// ScreenGame.
			Action adCallback = delegate {
				var t = IceCore.TweenManager.CreateTween ();
				t.Wait (TimeSpan.FromSeconds (0.2));
				t.Call (delegate {
					IceCore.ScreenManager.ChangeScreen (new ScreenGame ());
				});
				t.Start ();
			};

			#endregion

			// Passed as ScreenGameLoading's Callback. With a controller connected,
			// ScreenControllerOverview comes first and the premium/ad choice moves into its
			// Callback; otherwise the choice is made immediately.
			Action gameLoadingCallback = delegate {

				if (IceCore.ControllerInput.HasConnectedController) {
					IceCore.ScreenManager.ChangeScreen (new ScreenControllerOverview () {
						Callback = delegate {
							if (IceCore.SaveManager.IsPremium) {
								IceCore.ScreenManager.ChangeScreen (new ScreenGame ());
							} else {
								IceCore.ScreenManager.ChangeScreen (new ScreenAd (adCallback));
							}
						}
					});
				} else {
					if (IceCore.SaveManager.IsPremium) {
						IceCore.ScreenManager.ChangeScreen (new ScreenGame ());
					} else {
						IceCore.ScreenManager.ChangeScreen (new ScreenAd (adCallback));
					}
				}
			};

			// Once help has been seen, the game goes directly to the loading screen.
			if (IceCore.SaveManager.HelpShown) {
				IceCore.ScreenManager.ChangeScreen (new ScreenGameLoading {
					Game = game,
					Callback = gameLoadingCallback
				});
			} else {
				// HelpShown is set and saved before the help screen opens, so later starts skip
				// help even if this one never reaches Finished.
				IceCore.SaveManager.HelpShown = true;
				IceCore.SaveManager.Save ();
				// Marks this game as the player's first; this is set only on the branch that shows
				// help.
				game.FirstPlay = true;

				Action playCallback = delegate {
					IceCore.ScreenManager.ChangeScreen (new ScreenGameLoading {
						Game = game,
						Callback = gameLoadingCallback
					});
				};

				// The help screen receives the chosen team colour, no Back action, and
				// playCallback as Finished, which leads into the same loading route as the branch
				// above.
				ScreenHelpData helpData = new ScreenHelpData {
					TeamColor = colorContainer.Selected.Color,
					Back = null,
					Finished = playCallback
				};
				Screen next;
				// Touch help is shown unless a controller is connected.
				if (!IceCore.ControllerInput.HasConnectedController) {
					next = new ScreenHelpTouch () {
						HelpData = helpData
					};
				} else {
					next = new ScreenHelpController () {
						HelpData = helpData
					};
				}
				IceCore.ScreenManager.ChangeScreen (next);
			};
		}

		/// <summary>
		/// Both the back arrow and the hardware back key return to ScreenMain without keeping any
		/// selection.
		/// </summary>
		protected override void OnBackKey ()
		{
			IceCore.ScreenManager.ChangeScreen (new ScreenMain ());
			base.OnBackKey ();
		}

		/// <summary>
		/// Read by both layouts; one swatch is created per entry, in this order.
		/// </summary>
		static Color[] colors = Balance.TeamColors;
	}
}
