using System.Resources;
using System.Collections.Generic;
using Cirrious.CrossCore;
using Android.Graphics;
#if MONOANDROID
using Android.Content;
#endif
namespace MagnuM.Core
{
    public static class Resources_Extensions
    {
        static readonly Dictionary<string, Android.Graphics.Bitmap> _bitmaps = new Dictionary<string, Bitmap>();

        public static Android.Graphics.Bitmap GetLocalizableBitmap(this Resources res, string filePath)
        {
            filePath = res.GetLocalizableFilePath(filePath, res.ResourcesDrawablePrefixPath);
            if (_bitmaps.ContainsKey(filePath))
                return _bitmaps[filePath];

            Bitmap bitmap = null;
            using (var stream = res.GetFileStream(filePath))
            {
                bitmap = Android.Graphics.BitmapFactory.DecodeStream(stream);
                _bitmaps[filePath] = bitmap;
            }
            return bitmap;
        }

        public static Android.Graphics.Bitmap GetBitmap(this Resources res, string filePath)
        {
            filePath = string.IsNullOrEmpty(res.ResourcesDrawablePrefixPath) ? filePath : (res.ResourcesDrawablePrefixPath + "/" + filePath);
            if (_bitmaps.ContainsKey(filePath))
                return _bitmaps[filePath];

            Bitmap bitmap = null;
            using (var stream = res.GetFileStream(filePath))
            {
                bitmap = Android.Graphics.BitmapFactory.DecodeStream(stream);
                _bitmaps[filePath] = bitmap;
            }
            return bitmap;
        }
    }
}
