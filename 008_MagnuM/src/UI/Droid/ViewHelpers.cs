/*
 * Activity extension methods. SetBackgroundColor paints the window's decor view with the RGBA
 * converted to an Android color, and SetBackground has an empty body.
 */
using Android.App;

using MagnuM.Core.Drawing;

namespace MagnuM.UI.Droid
{
	public static class ViewHelpers
	{

		public static void SetBackground(this Activity activity)
		{
		}

		public static void SetBackgroundColor(this Activity activity, RGBA rgba)
		{
			activity.Window.DecorView.SetBackgroundColor(rgba.ToColor());
		}
	}
}
