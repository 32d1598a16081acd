/*
 * Splash activity that sets up the same Resources asset loaders as CarsView before base.OnCreate,
 * but with the mdpi drawable path. It then paints a fixed background color and adds the logo. It
 * keeps no history entry and is fixed to portrait.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using System.IO;
using Android.Graphics;


using Cirrious.CrossCore.Droid.Platform;
using Cirrious.CrossCore.Platform;
using Cirrious.CrossCore.Droid;

using Cirrious.MvvmCross.Droid.Views;
using MagnuM.Core;
using MagnuM.Core.Drawing;

namespace MagnuM.UI.Droid
{
	[Activity(NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
	public class SplashScreen : MvxSplashScreenActivity

	{
		private ImageView m_logo;

		public SplashScreen()
			: base(Resource.Layout.SplashScreen){}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			MagnuM.Core.Resources.Default.SetLoadStringFunction( (string path) =>
			{
				List<string> buffer = new List<string>();
				using (Stream stream = ApplicationContext.Assets.Open(path))
				{
					using (StreamReader reader = new StreamReader(stream))
					{
						 String line;
						 while ((line = reader.ReadLine()) != null) {
						     buffer.Add(line);
						 }
					}
				}
				return buffer.ToArray();
			});
					
			
			MagnuM.Core.Resources.Default.SetCreateFileStreamFunc( (string fPath) =>
			{
				Stream buffer = null;
				// Opening failures are swallowed, so a missing asset yields null.
				try {
					buffer = ApplicationContext.Assets.Open(fPath);
				}catch{}
				
				return buffer;
			});
			
			MagnuM.Core.Resources.Default.ResourcesDrawablePrefixPath = "Drawable/mdpi";
			// Only ru is listed, and ru is also the default, so the language is ru whatever the
			// system language is.
			string[] languages = {"ru"};
			string systemLanguage = Java.Util.Locale.Default.Language;
			MagnuM.Core.Resources.Default.CurrentLanguagePrefix = "ru"; //set def language
			for(int i = 0; i < languages.Length; i++)
			{
				if(string.Equals(languages[i],systemLanguage))
					MagnuM.Core.Resources.Default.CurrentLanguagePrefix = languages[i];
			}


			base.OnCreate(savedInstanceState);
			this.SetBackgroundColor (new RGBA (35, 71, 92, 255));

			Android.Graphics.Bitmap bitmap = MagnuM.Core.Resources.Default.GetBitmap ("Logo.png");
			// The logo is added only when GetBitmap returns a bitmap. It is sized to the bitmap's
			// pixels, centered horizontally and placed 180 pixels from the top of a full-screen
			// layout laid over the content.
			if (bitmap != null) {
				m_logo = new ImageView (this);
				m_logo.SetImageBitmap (bitmap);

				RelativeLayout.LayoutParams logoLayout = new RelativeLayout.LayoutParams (bitmap.Width, bitmap.Height);
				logoLayout.TopMargin = 180;
				logoLayout.AddRule ( LayoutRules.CenterHorizontal);
				m_logo.LayoutParameters = logoLayout;

				RelativeLayout relativeLayout = new RelativeLayout (this);
				relativeLayout.AddView (m_logo);
				AddContentView (relativeLayout, new RelativeLayout.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
			}
		}
	}
}
