/*
 * Two help pages for controller play that lead into the touch help pages. ScreenHelpController
 * explains the sticks, and its NEXT button opens ScreenHelpController2 with the same HelpData.
 * That page shows the ships picture tinted with TeamColor and the 'A' button, and its NEXT opens
 * ScreenHelpTouch3. Each page picks a tiny or tablet layout, registers its NEXT button, calls
 * HelpData.Back on the back key when it is set, and clears HelpData on Exit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Color=Microsoft.Xna.Framework.Color;

namespace Ice
{
	/// <summary>
	/// First controller page: left stick moves the camera and right stick zooms, laid out from y
	/// fraction 0.15 down to NEXT at 0.85.
	/// </summary>
	public class ScreenHelpController : Screen
	{
		public ScreenHelpData HelpData { get; set; }
		private Button next;
		private Button text1;
		private Button or;
		private Button text3;
		private Button text2;

		private void InitializeTiny()
		{
			text2 = new Button { Text = "USE", Position = IceCore.Resolution.Size.Part(0.5f, 0.15f), Font = "fonts/quadfont", Size = 50.0f, Color = Color.WhiteSmoke };
			text1 = new Button { Text = "LEFT STICK TO MOVE CAMERA", Position = IceCore.Resolution.Size.Part(0.5f, 0.3f), Font = "fonts/quadfont", Size = 70.0f, Color = Color.Orange };
			or = new Button { Text = "AND", Position = IceCore.Resolution.Size.Part(0.5f, 0.45f), Font = "fonts/quadfont", Size = 50.0f, Color = Color.WhiteSmoke };
			text3 = new Button { Text = "RIGHT STICK TO ZOOM", Position = IceCore.Resolution.Size.Part(0.5f, 0.6f), Font = "fonts/quadfont", Size = 70.0f, Color = Color.Orange };
			next = new Button { Text = "NEXT", Position = IceCore.Resolution.Size.Part(0.5f, 0.85f), Font = "fonts/quadfont", Size = 100.0f, Color = Color.YellowGreen };
		}

		private void InitializeTablet()
		{
			text2 = new Button { Text = "USE", Position = IceCore.Resolution.Size.Part(0.5f, 0.15f), Font = "fonts/quadfont", Size = 40.0f, Color = Color.WhiteSmoke };
			text1 = new Button { Text = "LEFT STICK TO MOVE CAMERA", Position = IceCore.Resolution.Size.Part(0.5f, 0.3f), Font = "fonts/quadfont", Size = 60.0f, Color = Color.Orange };
			or = new Button { Text = "AND", Position = IceCore.Resolution.Size.Part(0.5f, 0.45f), Font = "fonts/quadfont", Size = 40.0f, Color = Color.WhiteSmoke };
			text3 = new Button { Text = "RIGHT STICK TO ZOOM", Position = IceCore.Resolution.Size.Part(0.5f, 0.6f), Font = "fonts/quadfont", Size = 60.0f, Color = Color.Orange };
			next = new Button { Text = "NEXT", Position = IceCore.Resolution.Size.Part(0.5f, 0.85f), Font = "fonts/quadfont", Size = 80.0f, Color = Color.YellowGreen };
		}

		public override void Initialize()
		{
			// Tiny is checked before tablet, so a resolution reporting both gets the tiny layout
			// with the larger text sizes, such as NEXT at 100 rather than 80.
			if (IceCore.Resolution.TinyMode)
				InitializeTiny();
			else if (IceCore.Resolution.TabletMode)
				InitializeTablet();

			// HelpData is copied into the next page before ChangeScreen, so the clearing in Exit
			// below does not affect it.
			next.Clicked += () =>
			{
				ScreenHelpController2 screen = new ScreenHelpController2 { HelpData = HelpData };
				IceCore.ScreenManager.ChangeScreen(screen);
			};
			AddElement(text2);
			AddElement(text1);
			AddElement(or);
			AddElement(text3);
			AddElement(next);
			// Unlike the keyboard help pages, NEXT is passed to RegisterButton here.
			RegisterButton(next);
			base.Initialize();
		}

		protected override void OnBackKey()
		{
			if (HelpData.Back != null)
				HelpData.Back();
			base.OnBackKey();
		}

		public override void Exit()
		{
			HelpData = null;
			base.Exit();
		}
	}

	/// <summary>
	/// Second controller page: the ships picture held in text1 and the 'A' instruction, followed by
	/// a hand-off to the touch pages.
	/// </summary>
	public class ScreenHelpController2 : Screen
	{
		public ScreenHelpData HelpData { get; set; }
		private Button next;
		private ButtonImage text1;
		private Button text3;

		/// <summary>
		/// Both layout methods read HelpData.TeamColor, so HelpData must be assigned before
		/// Initialize calls either of them.
		/// </summary>
		private void InitializeTiny()
		{
	        text1 = new ButtonImage { Texture = "textures/help_ships", Position = IceCore.Resolution.Size.Part(0.5f, 0.25f), Size = 600.0f, Color = HelpData.TeamColor };
			text3 = new Button { Text = "PRESS 'A' TO MOVE YOUR UNITS", Position = IceCore.Resolution.Size.Part(0.5f, 0.65f), Font = "fonts/quadfont", Size = 70.0f, Color = Color.Orange };
			next = new Button { Text = "NEXT", Position = IceCore.Resolution.Size.Part(0.5f, 0.85f), Font = "fonts/quadfont", Size = 100.0f, Color = Color.YellowGreen };
		}

		private void InitializeTablet()
		{
	        // Compared with the tiny layout, the tablet layout moves the picture down to y 0.35
	        // and shrinks it from 600 to 400.
	        text1 = new ButtonImage { Texture = "textures/help_ships", Position = IceCore.Resolution.Size.Part(0.5f, 0.35f), Size = 400.0f, Color = HelpData.TeamColor };
			text3 = new Button { Text = "PRESS 'A' TO MOVE YOUR UNITS", Position = IceCore.Resolution.Size.Part(0.5f, 0.65f), Font = "fonts/quadfont", Size = 60.0f, Color = Color.Orange };
			next = new Button { Text = "NEXT", Position = IceCore.Resolution.Size.Part(0.5f, 0.85f), Font = "fonts/quadfont", Size = 80.0f, Color = Color.YellowGreen };
		}

		public override void Initialize()
		{
			if (IceCore.Resolution.TinyMode)
				InitializeTiny();
			else if (IceCore.Resolution.TabletMode)
				InitializeTablet();

			next.Clicked += () =>
			{
				// Leaves the controller pages for ScreenHelpTouch3, which receives the same
				// HelpData and so the same Finished, Back and TeamColor.
				ScreenHelpTouch3 screen = new ScreenHelpTouch3 { HelpData = HelpData };
				IceCore.ScreenManager.ChangeScreen(screen);
			};
			AddElement(text1);
			AddElement(text3);
			AddElement(next);
			RegisterButton(next);
			base.Initialize();
		}

		protected override void OnBackKey()
		{
			if (HelpData.Back != null)
				HelpData.Back();
			base.OnBackKey();
		}

		public override void Exit()
		{
			HelpData = null;
			base.Exit();
		}
	}
}
