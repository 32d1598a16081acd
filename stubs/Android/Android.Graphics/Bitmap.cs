// Stand-in for the Android platform: bitmaps, decoded from and encoded to image files by SkiaSharp;
// a turned copy; colours. A bitmap the stand-in makes itself (a view's picture, a camera's) is
// blank grey: the device has no renderer.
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

        /// <summary>A blank bitmap of the size.</summary>
        internal Bitmap(int width, int height) : this(new SKBitmap(Math.Max(1, width), Math.Max(1, height)))
        {
            Pixels.Erase(SKColors.Gray);
        }

        public int Width
        {
            get { return Pixels.Width; }
        }

        public int Height
        {
            get { return Pixels.Height; }
        }

        public bool IsRecycled { get; private set; }

        /// <summary>A part of the source turned by the matrix's angle, in a bitmap that holds all of it.</summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            var degrees = m == null ? 0 : m.Degrees;
            var turn = degrees * Math.PI / 180;
            var across = (int)Math.Round(Math.Abs(width * Math.Cos(turn)) + Math.Abs(height * Math.Sin(turn)));
            var down = (int)Math.Round(Math.Abs(width * Math.Sin(turn)) + Math.Abs(height * Math.Cos(turn)));
            var turned = new SKBitmap(across, down);
            using (var canvas = new SKCanvas(turned))
            {
                canvas.Translate(across / 2f, down / 2f);
                canvas.RotateDegrees(degrees);
                canvas.Translate(-width / 2f, -height / 2f);
                canvas.DrawBitmap(source.Pixels, new SKRect(x, y, x + width, y + height), new SKRect(0, 0, width, height));
            }
            return new Bitmap(turned);
        }

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            return Pixels.Encode(stream, format == CompressFormat.Png ? SKEncodedImageFormat.Png : SKEncodedImageFormat.Jpeg, quality);
        }

        public void Recycle()
        {
            IsRecycled = true;
        }

        protected override void Dispose(bool disposing)
        {
            Pixels.Dispose();
        }

        /// <summary>A blank JPEG of the size, as the stand-in camera takes it.</summary>
        internal static byte[] BlankJpeg(int width, int height)
        {
            using (var blank = new Bitmap(width, height))
            using (var jpeg = new MemoryStream())
            {
                blank.Compress(CompressFormat.Jpeg, 90, jpeg);
                return jpeg.ToArray();
            }
        }

        public enum Config
        {
            Rgb565 = 3,
            Argb8888 = 5,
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
            public bool InMutable { get; set; }
            public bool InDither { get; set; }
            public Bitmap.Config InPreferredConfig { get; set; }
        }
    }

    public class Matrix : Java.Lang.Object
    {
        internal float Degrees;

        public bool PostRotate(float degrees)
        {
            Degrees += degrees;
            return true;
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

        public static Color Argb(int alpha, int red, int green, int blue)
        {
            return new Color(alpha << 24 | red << 16 | green << 8 | blue);
        }

        public static Color White
        {
            get { return new Color(unchecked((int)0xFFFFFFFF)); }
        }

        public static Color Red
        {
            get { return new Color(unchecked((int)0xFFFF0000)); }
        }

        public static Color Green
        {
            get { return new Color(unchecked((int)0xFF00FF00)); }
        }

        public static Color LightGreen
        {
            get { return new Color(unchecked((int)0xFF90EE90)); }
        }

        public static implicit operator int(Color color)
        {
            return color.argb;
        }
    }
}
