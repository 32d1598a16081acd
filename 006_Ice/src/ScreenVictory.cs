/*
 * Shows the end-of-game summary with a title, the elapsed play time, the player team's points and
 * one OK button. Initialize removes the recent game from the save manager before anything else,
 * then builds the tiny or normal layout, which differ only in positions and sizes. OK ends the
 * game and opens the rating screen while the save manager reports no rating, otherwise the main
 * screen. The back key ends the game and always goes to the main screen.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace Ice
{
	public class ScreenVictory : Screen
	{
		private Button over;
		private Button stat1;
		private Button stat2;
		private Button exit;
		
		private void InitializeTiny()
		{
			over = new Button()
			{
				Text = "VICTORY!",
				Position = IceCore.Resolution.Size.Part(0.5f, 0.2f),
				Font = "fonts/quadfont",
				Size = 110f,
				Color = Color.Orange,
			};

			// TotalTime is read as seconds; for example 3725 seconds shows as TIME: 01:02:05.
			var timeSpan = TimeSpan.FromSeconds(IceCore.Game.TotalTime);
			// The stat lines are Buttons used as labels: they are added to the screen, but only
			// exit is registered.
			stat1 = new Button()
			{
				Text = "TIME: " + timeSpan.ToString(@"hh\:mm\:ss"),
				Position = IceCore.Resolution.Size.Part(0.5f, 0.4f),
				Font = "fonts/quadfont",
				Size = 70f,
				Color = Color.WhiteSmoke,
			};
			stat2 = new Button()
			{
				Text = "POINTS: " + IceCore.Game.PlayerTeam.Points,
				Position = IceCore.Resolution.Size.Part(0.5f, 0.55f),
				Font = "fonts/quadfont",
				Size = 70f,
				Color = Color.WhiteSmoke,
			};

			exit = new Button()
			{
				Text = "OK",
				Position = IceCore.Resolution.Size.Part(0.5f, 0.85f),
				Font = "fonts/quadfont",
				Size = 100f,
				Color = Color.YellowGreen,
			};
		}
		
		private void InitializeNormal()
		{
			over = new Button()
			{
				Text = "VICTORY!",
				Position = IceCore.Resolution.Size.Part(0.5f, 0.25f),
				Font = "fonts/quadfont",
				Size = 100f,
				Color = Color.Orange,
			};

			var timeSpan = TimeSpan.FromSeconds(IceCore.Game.TotalTime);
			stat1 = new Button()
			{
				Text = "TIME: " + timeSpan.ToString(@"hh\:mm\:ss"),
				Position = IceCore.Resolution.Size.Part(0.5f, 0.4f),
				Font = "fonts/quadfont",
				Size = 60f,
				Color = Color.WhiteSmoke,
			};
			stat2 = new Button()
			{
				Text = "POINTS: " + IceCore.Game.PlayerTeam.Points,
				Position = IceCore.Resolution.Size.Part(0.5f, 0.55f),
				Font = "fonts/quadfont",
				Size = 60f,
				Color = Color.WhiteSmoke,
			};

			exit = new Button()
			{
				Text = "OK",
				Position = IceCore.Resolution.Size.Part(0.5f, 0.8f),
				Font = "fonts/quadfont",
				Size = 90f,
				Color = Color.YellowGreen,
			};
		}

		public override void Initialize()
		{
			IceCore.SaveManager.RemoveRecentGame();

			if (IceCore.Resolution.TinyMode)
				InitializeTiny();
			else
				InitializeNormal();

			exit.Clicked += () =>
			{
				IceCore.EndGame();

				// Each victory goes to ScreenRate for as long as IsRated stays false.
				if (!IceCore.SaveManager.IsRated)
					IceCore.ScreenManager.ChangeScreen(new ScreenRate());
				else
					IceCore.ScreenManager.ChangeScreen(new ScreenMain());
			};

			AddElement(over);
			AddElement(stat1);
			AddElement(stat2);

			AddElement(exit);
			RegisterButton(exit);

			base.Initialize();
		}

		protected override void OnBackKey()
		{
			IceCore.EndGame();
			IceCore.ScreenManager.ChangeScreen(new ScreenMain());

			base.OnBackKey();
		}
	}
}
