/*
 * Reads the back-buffer size to get a scale relative to a 720-pixel short side, then uses the
 * display density to classify the device as Tiny or Tablet. Initialize needs the graphics device
 * and the activity to be ready.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Android.Content;
using Android.Util;
namespace Ice
{
	public class ResolutionManager
	{
		public Vector2 Size;
		public int Width;
		public int Height;
		public float Scale;
		
		public bool TinyMode, TabletMode;
		
		public ResolutionMode Mode;
		
		public ResolutionManager()
		{
		}

		public void Initialize()
		{
			Width = IceCore.GraphicsDevice.PresentationParameters.BackBufferWidth;
			Height = IceCore.GraphicsDevice.PresentationParameters.BackBufferHeight;

			Size = new Vector2(Width, Height);
			// A 1080x1920 back buffer gives 1080 / 720 = 1.5.
			Scale = MathHelper.Min(Size.X, Size.Y) / 720.0f;

			DisplayMetrics dm = new DisplayMetrics();
			IceCore.AndroidActivity.WindowManager.DefaultDisplay.GetMetrics(dm);
			
			int wPx = dm.WidthPixels;
			int hPx = dm.HeightPixels;
			float density = dm.Density;
			
			float wDp = (float)wPx / density;
			float hDp = (float)hPx / density;
			
			// 1080 px at density 3 is 360 dp, which is under 600, so the device is Tiny.
			float screenWDp = (float)Math.Min(wDp, hDp);
			
			if (screenWDp < 600)
			{
				TinyMode = true;
				Mode = ResolutionMode.Tiny;
			}
			else
			{
				TabletMode = true;
				Mode = ResolutionMode.Tablet;
			}
		}
	}
}
