using System;
using System.IO;
using Android.Graphics;
using Android.Util;

namespace me.selvenor.taskplus.UI.fragments
{
    public static class  BitmapHelpers
    {
		
        /// <summary>
        /// Returns null and sets encoded64 to an empty string if anything throws, including a
        /// missing or unreadable file.
        /// </summary>
        public static Bitmap LoadAndResizeBitmap(this string fileName, int width, int height,out string encoded64 )
        {

            try
            {
                // First we get the the dimensions of the file on disk
                BitmapFactory.Options options = new BitmapFactory.Options { InJustDecodeBounds = true };
                // With InJustDecodeBounds set, only OutWidth and OutHeight are filled and no
                // pixels are loaded.
                BitmapFactory.DecodeFile(fileName, options);
                int outHeight = options.OutHeight;
                int outWidth = options.OutWidth;

                // Next we calculate the ratio that we need to resize the image by
                // in order to fit the requested dimensions.
                int inSampleSize = 1;

                if (outHeight > height || outWidth > width)
                {
                    // Integer division by the requested size of the shorter side: a 4000x3000
                    // image at 500x500 gives 3000/500 = 6. A result of 0 is read by BitmapFactory
                    // as 1.
                    inSampleSize = outWidth > outHeight ? outHeight / height: outWidth / width;
                }



                // Now we will load the image and have BitmapFactory resize it for us.
                options.InSampleSize = inSampleSize;
                options.InJustDecodeBounds = false;
                Bitmap resizedBitmap = BitmapFactory.DecodeFile(fileName, options);

                  using (MemoryStream stream = new MemoryStream())
				{
					// Quality 100 re-encodes the downsampled bitmap as JPEG, whatever the source
					// format.
					resizedBitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, stream); 
					
					var bytes = stream.ToArray();
					
				encoded64 = Base64.EncodeToString(bytes, Base64Flags.Default);

                
					
				}
				
                 
				
                return resizedBitmap;
            }
            catch (Exception )
            {
                encoded64 = "";
            }

            return null;
        }
    }
}
