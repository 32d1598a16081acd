/*
 * Builds the settings menu, where clicking the sound or controller label flips the matching saved
 * flag in IceCore.SaveManager and rewrites the label from the new value. Initialize first picks
 * one of two layouts, which differ only in text sizes, then attaches click handlers, adds elements
 * and registers buttons before calling the base Initialize. The controller toggle is added only
 * while a controller is connected, and the back button or back key pops this screen off the screen
 * manager.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Ice
{
	public class ScreenSettings : Screen
	{
		private Button sound;
		private Button controller;
		private Button back;

		/// <summary>
		/// Labels are read from the saved flags, so the menu opens showing the stored state.
		/// </summary>
		private void InitializeTiny()
		{
			sound = new Button()
			{
				Text = IceCore.SaveManager.MuteSound ? "SOUND: OFF" : "SOUND: ON",
				Position = IceCore.Resolution.Size.Part(0.5f, 0.5f),
				Font = "fonts/quadfont",
				Size = 70f,
				Color = Color.WhiteSmoke,
			};
			controller = new Button()
			{
				Text = IceCore.SaveManager.DisableController ? "CONTROLLER: OFF" : "CONTROLLER: ON",
				Position = IceCore.Resolution.Size.Part(0.5f, 0.65f),
				Font = "fonts/quadfont",
				Size = 70f,
				Color = Color.WhiteSmoke,
			};
			back = new Button()
			{
				Text = "<<",
				Position = IceCore.Resolution.Size.Part(0.1f, 0.1f),
				Font = "fonts/quadfont",
				Size = 100f,
				Color = Color.WhiteSmoke,
			};
		}

		private void InitializeTablet()
		{
			sound = new Button()
			{
				Text = IceCore.SaveManager.MuteSound ? "SOUND: OFF" : "SOUND: ON",
				Position = IceCore.Resolution.Size.Part(0.5f, 0.5f),
				Font = "fonts/quadfont",
				Size = 60f,
				Color = Color.WhiteSmoke,
			};
			controller = new Button()
			{
				Text = IceCore.SaveManager.DisableController ? "CONTROLLER: OFF" : "CONTROLLER: ON",
				Position = IceCore.Resolution.Size.Part(0.5f, 0.65f),
				Font = "fonts/quadfont",
				Size = 60f,
				Color = Color.WhiteSmoke,
			};
			back = new Button()
			{
				Text = "<<",
				Position = IceCore.Resolution.Size.Part(0.1f, 0.1f),
				Font = "fonts/quadfont",
				Size = 70f,
				Color = Color.WhiteSmoke,
			};
		}

		public override void Initialize()
		{
			if (IceCore.Resolution.TinyMode)
				InitializeTiny();
			else
				InitializeTablet();

			// Handlers are attached here rather than in the layout methods so both layouts share
			// them.
			sound.Clicked += () =>
			{
				IceCore.SaveManager.MuteSound = !IceCore.SaveManager.MuteSound;

				sound.Text = IceCore.SaveManager.MuteSound ? "SOUND: OFF" : "SOUND: ON";
			};

			controller.Clicked += () =>
			{
				IceCore.SaveManager.DisableController = !IceCore.SaveManager.DisableController;

				controller.Text = IceCore.SaveManager.DisableController ? "CONTROLLER: OFF" : "CONTROLLER: ON";
			};

			back.Clicked += OnBackKey;

			AddElement(sound);
			AddElement(back);

			if (IceCore.ControllerInput.HasConnectedControllerIgnoreSettings)
				AddElement(controller);

			RegisterButton(sound);
			if (IceCore.ControllerInput.HasConnectedControllerIgnoreSettings)
				RegisterButton(controller);

			base.Initialize();
		}

		/// <summary>
		/// Popping returns to the screen below this one; the flags were already changed on each
		/// click, so nothing more is written here.
		/// </summary>
		protected override void OnBackKey()
		{
			IceCore.ScreenManager.PopScreen();

			base.OnBackKey();
		}
	}
}
