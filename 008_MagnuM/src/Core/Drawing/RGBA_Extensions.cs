/*
 * Converts the app's RGBA value to an Android Color, channel by channel.
 */
using Android.Graphics;

namespace MagnuM.Core.Drawing
{
    public static class RGBA_Extensions
    {
        public static Color ToColor(this RGBA rgba)
        {
            return new Color(rgba.R, rgba.G, rgba.B, rgba.A);
        }
    }
}
