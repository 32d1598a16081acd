using Android.Webkit;
using Android.Media;
using Android.Content;
using Android.Runtime;
using Android.Widget;
using System;
using Android.Views;
using Java.Interop;
using Java.Lang;

namespace TheBlueNilePuzzleAndroid
{
	/// <summary>
	/// This is just a simple wrapper to expose some methods to the javascript code
	/// in our HTML.
	/// </summary>
	class ScriptService : Java.Lang.Object
	{
		private readonly Context context;
		private readonly WebView webView;

		public ScriptService (Context context, WebView webView)
		{
			this.context = context;
			this.webView = webView;
		}

		public ScriptService (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Turns the sound effects on or off.
		/// </summary>
		/// <param name="parameter">"true" or "false".</param>
		[Export("setSoundEffect")]
		public void SetSoundEffect (Java.Lang.String parameter)
		{
			// Accepts "true" or "false" in any letter case; any other text throws FormatException.
			bool enableSound = System.Convert.ToBoolean (parameter.ToString ());
			// Assumes the context given to the constructor is the MainActivity; anything else
			// throws InvalidCastException.
			MainActivity activity = (MainActivity) context;
			activity.SetSoundEffect (enableSound);
		}

		/// <summary>
		/// Export names are what the page calls, e.g. ScriptService.playSwordEffect().
		/// </summary>
		[Export("playSwordEffect")]
		public void PlaySwordEffect ()
		{
			MainActivity activity = (MainActivity) context;
			activity.PlaySwordEffect ();

		}

		[Export("playWinnerEffect")]
		public void PlayWinnerEffect ()
		{
			MainActivity activity = (MainActivity) context;
			activity.PlayWinnerEffect ();

		}

	
	}
}
