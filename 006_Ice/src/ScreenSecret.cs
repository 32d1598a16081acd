/*
 * Defines a screen with no elements of its own beyond the base setup; its only behaviour is
 * returning to ScreenMain when the back key is pressed.
 */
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
	public class ScreenSecret : Screen
	{
		public override void Initialize()
		{
			base.Initialize ();
		}

		protected override void OnBackKey ()
		{
			IceCore.ScreenManager.ChangeScreen (new ScreenMain ());
			base.OnBackKey ();
		}
	}
}
