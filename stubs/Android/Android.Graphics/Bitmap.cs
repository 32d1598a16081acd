// Stand-in for the Android platform: bitmaps, decoded from and encoded to image files by SkiaSharp;
// colours.
using System;
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object
    {
        internal SKBitmap Pixels;

        internal Bitmap(SKBitmap pixels)
        {
            Pixels = pixels;
        }

        /// <summary>The app's file it was decoded from (its asset path), when known: what the device shows of it.</summary>
        internal string Source;

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            return new Bitmap(src.Pixels.Resize(new SKImageInfo(Math.Max(1, dstWidth), Math.Max(1, dstHeight)), SKSamplingOptions.Default)) { Source = src.Source };
        }

        public int Width
        {
            get { return Pixels.Width; }
        }

        public int Height
        {
            get { return Pixels.Height; }
        }

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            return Pixels.Encode(stream, format == CompressFormat.Png ? SKEncodedImageFormat.Png : SKEncodedImageFormat.Jpeg, quality);
        }

        protected override void Dispose(bool disposing)
        {
            Pixels.Dispose();
        }

        public enum CompressFormat
        {
            Jpeg = 0,
            Png = 1,
        }
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeFile(string pathName)
        {
            return DecodeFile(pathName, null);
        }

        /// <summary>With InJustDecodeBounds only the size is read; InSampleSize shrinks by its power of two.</summary>
        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            if (!System.IO.File.Exists(pathName))
                return null;
            using (var stream = System.IO.File.OpenRead(pathName))
                return Decode(stream, opts);
        }

        /// <summary>Null for no stream or no image, as on Android.</summary>
        public static Bitmap DecodeStream(Stream stream)
        {
            if (stream == null)
                return null;
            var bitmap = Decode(stream, null);
            if (bitmap != null)
                bitmap.Source = StandIn.AppResources.PathOf(stream);
            return bitmap;
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            using (var stream = new MemoryStream(data, offset, length))
                return Decode(stream, null);
        }

        static Bitmap Decode(Stream stream, Options opts)
        {
            using (var codec = SKCodec.Create(stream))
            {
                if (codec == null)
                    return null;
                if (opts != null)
                {
                    opts.OutWidth = codec.Info.Width;
                    opts.OutHeight = codec.Info.Height;
                    if (opts.InJustDecodeBounds)
                        return null;
                }
                var pixels = SKBitmap.Decode(codec);
                var sample = 1;
                while (opts != null && sample * 2 <= opts.InSampleSize)
                    sample *= 2;
                if (sample > 1)
                {
                    var smaller = pixels.Resize(new SKImageInfo(Math.Max(1, pixels.Width / sample), Math.Max(1, pixels.Height / sample)), SKSamplingOptions.Default);
                    pixels.Dispose();
                    pixels = smaller;
                }
                if (opts != null)
                {
                    opts.OutWidth = pixels.Width;
                    opts.OutHeight = pixels.Height;
                }
                return new Bitmap(pixels);
            }
        }

        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
        }
    }

    public struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public Color(int r, int g, int b) : this(r, g, b, 255)
        {
        }

        public Color(int r, int g, int b, int a)
        {
            argb = (a & 255) << 24 | (r & 255) << 16 | (g & 255) << 8 | (b & 255);
        }

        public static Color Transparent
        {
            get { return new Color(0); }
        }

        public static Color Gray
        {
            get { return new Color(unchecked((int)0xFF888888)); }
        }

        public static Color White
        {
            get { return new Color(unchecked((int)0xFFFFFFFF)); }
        }

        public static Color Red
        {
            get { return new Color(unchecked((int)0xFFFF0000)); }
        }

        public static implicit operator int(Color color)
        {
            return color.argb;
        }
    }
}

namespace Android.Graphics.Drawables
{
    // The apps import this namespace without naming a type of it.
    class Imported
    {
    }
}
