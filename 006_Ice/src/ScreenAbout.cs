/*
 * Builds the about screen from six text buttons, choosing one of two layouts by the resolution
 * mode, and sends taps on some of them to a browser or mail app through Android intents. The back
 * button and the back key both return to the main screen. UpdateSecret tracks a five-point touch
 * path in the step field, and CheckTouchPosition decides whether a touch is near each point.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using BlueTween;

namespace Ice
{
	public class ScreenAbout : Screen
	{
		private Button logo;
		private Button author;
		private Button twitter;
		private Button twitter2;
		private Button support;
		private Button back;

		/// <summary>
		/// Progress through the touch path in UpdateSecret: 0 waits for the first point, 5 means
		/// the path is complete, and -1 matches no case.
		/// </summary>
		private int step = 0;
		
		/// <summary>
		/// The Tiny layout holds the same six buttons as InitializeNormal, with Size.Part factors
		/// for positions and larger text for most of them, e.g. author at 75 versus 50.
		/// </summary>
		private void InitializeTiny()
		{
			logo = new Button();
			logo.Text = "ICE";
			logo.Position = IceCore.Resolution.Size.Part(0.5f, 0.2f);
			logo.Font = "fonts/quadfont";
			logo.Size = 200.0f;
			logo.Color = Color.DeepSkyBlue;
			
			author = new Button();
			author.Text = "CREATED BY ALEX SAMPLE";
			author.Position = IceCore.Resolution.Size.Part(0.5f, 0.43f);
			author.Font = "fonts/quadfont";
			author.Size = 75.0f;
			author.Color = Color.WhiteSmoke;
			
			twitter = new Button();
			twitter.Text = "[ HE IS AWESOME, YOU SHOULD FOLLOW HIM! ]";
			twitter.Position = IceCore.Resolution.Size.Part(0.5f, 0.55f);
			twitter.Font = "fonts/quadfont";
			twitter.Size = 40.0f;
			twitter.Color = Color.WhiteSmoke;
			
			twitter2 = new Button();
			twitter2.Text = "@SAMPLEDEV";
			twitter2.Position = IceCore.Resolution.Size.Part(0.5f, 0.70f);
			twitter2.Font = "fonts/quadfont";
			twitter2.Size = 70.0f;
			twitter2.Color = Color.DeepSkyBlue;
			
			support = new Button();
			support.Text = "CONTACT SUPPORT";
			support.Position = IceCore.Resolution.Size.Part(0.5f, 0.90f);
			support.Font = "fonts/quadfont";
			support.Size = 50.0f;
			support.Color = Color.YellowGreen;
			
			back = new Button();
			back.Text = "<<";
			back.Position = IceCore.Resolution.Size.Part(0.1f, 0.1f);
			back.Font = "fonts/quadfont";
			back.Size = 100.0f;
			back.Color = Color.WhiteSmoke;
		}
		private void InitializeNormal()
		{
			logo = new Button();
			logo.Text = "ICE";
			logo.Position = IceCore.Resolution.Size.Part(0.5f, 0.25f);
			logo.Font = "fonts/quadfont";
			logo.Size = 200.0f;
			logo.Color = Color.DeepSkyBlue;
			
			author = new Button();
			author.Text = "CREATED BY ALEX SAMPLE";
			author.Position = IceCore.Resolution.Size.Part(0.5f, 0.5f);
			author.Font = "fonts/quadfont";
			author.Size = 50.0f;
			author.Color = Color.WhiteSmoke;
			
			twitter = new Button();
			twitter.Text = "[ HE IS AWESOME, YOU SHOULD FOLLOW HIM! ]";
			twitter.Position = IceCore.Resolution.Size.Part(0.5f, 0.6f);
			twitter.Font = "fonts/quadfont";
			twitter.Size = 30.0f;
			twitter.Color = Color.WhiteSmoke;
			
			twitter2 = new Button();
			twitter2.Text = "@SAMPLEDEV";
			twitter2.Position = IceCore.Resolution.Size.Part(0.5f, 0.75f);
			twitter2.Font = "fonts/quadfont";
			twitter2.Size = 60.0f;
			twitter2.Color = Color.DeepSkyBlue;
			
			support = new Button();
			support.Text = "CONTACT SUPPORT";
			support.Position = IceCore.Resolution.Size.Part(0.5f, 0.90f);
			support.Font = "fonts/quadfont";
			support.Size = 40.0f;
			support.Color = Color.YellowGreen;
			
			back = new Button();
			back.Text = "<<";
			back.Position = IceCore.Resolution.Size.Part(0.1f, 0.1f);
			back.Font = "fonts/quadfont";
			back.Size = 70.0f;
			back.Color = Color.WhiteSmoke;
		}
	
		/// <summary>
		/// A layout method must run first, because every handler and AddElement below uses the
		/// buttons it creates. base.Initialize runs last, after all elements are added.
		/// </summary>
		public override void Initialize()
		{
			if (IceCore.Resolution.TinyMode == true)
			{
				InitializeTiny();
			}
			else
			{
				InitializeNormal();
			}
			
			// twitter and twitter2 share ShowTwitter, while logo gets no handler.
			back.Clicked += OnBackKey;
			author.Clicked += ShowMyWebsite;
			twitter.Clicked += ShowTwitter;
			twitter2.Clicked += ShowTwitter;
			support.Clicked += ShowSupportEmail;
			
			AddElement(logo);
			AddElement(author);
			AddElement(twitter);
			AddElement(twitter2);
			AddElement(support);
			AddElement(back);
			
			RegisterButton(author);
			RegisterButton(twitter2);
			RegisterButton(support);
			
			base.Initialize();
		}
		protected override void OnBackKey()
		{
			// Replaces this screen with a new ScreenMain instance, then lets the base class finish
			// its back handling.
			IceCore.ScreenManager.ChangeScreen(new ScreenMain());
			base.OnBackKey();
		}
		public override void Update(float dt)
		{
			base.Update(dt);
		}
		
		private void ShowMyWebsite()
		{
			// ActionView with a web URI lets Android choose an app to open it.
			var uri = Android.Net.Uri.Parse("http://sampledev.example/");
			var intent = new Intent(Intent.ActionView, uri);
			IceCore.AndroidActivity.StartActivity(intent);
		}
		private void ShowTwitter()
		{
			var uri = Android.Net.Uri.Parse("https://twitter.com/sampledev");
			var intent = new Intent(Intent.ActionView, uri);
			IceCore.AndroidActivity.StartActivity(intent);
		}
		private void ShowSupportEmail()
		{
			// ActionSendto with a mailto URI limits the chooser to apps that handle mail, and the
			// subject is filled in beforehand.
			var emailIntent = new Intent(Intent.ActionSendto,
				Android.Net.Uri.FromParts("mailto", "contact@sampledev.example", null));
			
			emailIntent.PutExtra(Intent.ExtraSubject, "ICE");
		
			IceCore.AndroidActivity.StartActivity(Intent.CreateChooser(emailIntent, "Send email..."));
		}
		
		private void UpdateSecret(float dt)
		{
			// Touches are checked in order. A released touch sets step to -1 before the switch,
			// and since no case matches -1, later touches leave it there.
			foreach (var touch in IceCore.Input.TouchLocations)
			{
				if (touch.State == TouchLocationState.Released)
				{
					step = -1;
				}
				
				switch (step)
				{
					// Cases 0 to 4 advance when a touch lands near the Part points (0,0), (1,0),
					// (1,1), (0,1) and (0,0) again, in that order.
					case 0:
						if (CheckTouchPosition(IceCore.Resolution.Size.Part(0.0f, 0.0f), touch))
						{
							step = 1;
						}
						break;
					case 1:
						if (CheckTouchPosition(IceCore.Resolution.Size.Part(1.0f, 0.0f), touch))
						{
							step = 2;
						}
						break;
					case 2:
						if (CheckTouchPosition(IceCore.Resolution.Size.Part(1.0f, 1.0f), touch))
						{
							step = 3;
						}
						break;
					case 3:
						if (CheckTouchPosition(IceCore.Resolution.Size.Part(0.0f, 1.0f), touch))
						{
							step = 4;
						}
						break;
					case 4:
						if (CheckTouchPosition(IceCore.Resolution.Size.Part(0.0f, 0.0f), touch))
						{
							step = 5;
						}
						break;
					case 5:
						break;
				}
			}
		}
		private bool CheckTouchPosition(Vector2 target, TouchLocation touch)
		{
			// Two spheres of radius 40*Scale intersect when their centres are within 80*Scale of
			// each other, e.g. 120 px at Scale 1.5.
			var targetSphere = new BoundingSphere(new Vector3(target, 0), 40 * IceCore.Resolution.Scale);
			var touchedSphere = new BoundingSphere(new Vector3(touch.Position, 0), 40 * IceCore.Resolution.Scale);
			return touchedSphere.Intersects(targetSphere);
		}
	}
}
