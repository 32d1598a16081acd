/*
 * Holds app-wide static layout values: a measurement text size plus image offset and size fields
 * that callers set and read. SetMeasurementTextSize derives the text size from the screen's
 * physical diagonal. That call overwrites any value set earlier through MeasurementTextSize.
 */
using System;
using Android.Util;

namespace QuaviNo.Core
{
    public static class StyleSheet
    {
        #region FIELDS
        private static int i_measuretxtsize = 20;
		private static double d_xpxoffset;
		private static double d_ypxoffset;
		private static double d_imgwidth;
		private static double d_imgheight;
        #endregion
        #region METHODS
        #region PROPERTIES
        public static int MeasurementTextSize
        {
            get { return StyleSheet.i_measuretxtsize; }
            set { StyleSheet.i_measuretxtsize = value; }
        }
		public static double XPxOffset
		{
			get { return StyleSheet.d_xpxoffset; }
			set { StyleSheet.d_xpxoffset = value; }
		}
		public static double YPxOffset
		{
			get { return StyleSheet.d_ypxoffset; }
			set { StyleSheet.d_ypxoffset = value; }
		}
		public static double ImgWidth
		{
			get { return StyleSheet.d_imgwidth; }
			set { StyleSheet.d_imgwidth = value; }
		}
		public static double ImgHeight
		{
			get { return StyleSheet.d_imgheight; }
			set { StyleSheet.d_imgheight = value; }
		}
        #endregion

        #region Style methods
        public static void SetMeasurementTextSize(DisplayMetrics metrics)
        {
            //get deviceinch
            //http://stackoverflow.com/questions/17925722/calculate-android-screen-size-polnish-book

            float widthdpi = metrics.WidthPixels / (metrics.Density * 160f);
            // Each pixel count is divided by Density * 160, the screen's pixels per inch, which
            // turns the width and height into inches.
            float heightdpi = metrics.HeightPixels / (metrics.Density * 160f);
            float touchinch = (widthdpi + heightdpi) / 2f;



            double d_width2 = Math .Pow(( double)widthdpi ,2);
            double d_height2 = Math.Pow((double)heightdpi, 2);

            // Pythagoras over the width and height in inches gives the screen diagonal in inches.
            double d_diagnolinch = Math.Sqrt(d_width2 + d_height2);

            double d_ratio = d_diagnolinch / 36d;

            // The clamp bounds the text size to between 0.06 and 0.3 inch worth of pixels on very
            // small or very large screens.
            if (d_ratio < 0.06) d_ratio = 0.06;
            if (d_ratio > 0.3) d_ratio = 0.3;
            // The ratio is multiplied by pixels per inch and truncated. A 6-inch diagonal gives a
            // ratio of 0.1667, so at Density 2 (320 per inch) the size is 53.
            StyleSheet.i_measuretxtsize = (int) ( d_ratio * (metrics.Density * 160f));

        }


        #endregion
        #endregion
    }
}
