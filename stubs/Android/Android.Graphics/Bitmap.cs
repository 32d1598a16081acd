// Stand-in for the Android platform: bitmaps. The stand-in device has no renderer: a bitmap knows its
// size and nothing of its pixels. Decoding reads a JPEG's or PNG's size from its header; compressing
// writes a blank (mid-grey) JPEG of the bitmap's size, the picture the stand-in camera also takes.
using System;
using System.IO;

namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public bool IsRecycled { get; private set; }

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

        /// <summary>A copy of part of the source turned by the matrix: its size is the turned rectangle's.</summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            var turned = m != null && Math.Abs(Math.Sin(m.Degrees * Math.PI / 180)) > 0.5;
            return new Bitmap(turned ? height : width, turned ? width : height);
        }

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            var jpeg = BlankJpeg(Width, Height);
            stream.Write(jpeg, 0, jpeg.Length);
            return true;
        }

        public void Recycle()
        {
            IsRecycled = true;
        }

        /// <summary>
        /// A baseline greyscale JPEG of the size: every 8x8 block holds only a zero DC difference and
        /// an end of block, each coded by a one-bit Huffman code.
        /// </summary>
        internal static byte[] BlankJpeg(int width, int height)
        {
            var o = new MemoryStream();
            Action<int[]> put = bytes => { foreach (var b in bytes) o.WriteByte((byte)b); };
            put(new[] { 0xFF, 0xD8 });
            put(new[] { 0xFF, 0xDB, 0, 67, 0 });
            for (var i = 0; i < 64; i++)
                o.WriteByte(1);
            put(new[] { 0xFF, 0xC0, 0, 11, 8, height >> 8, height & 255, width >> 8, width & 255, 1, 1, 0x11, 0 });
            // One DC table and one AC table, each with a single code of one bit: DC size 0, AC end of block.
            put(new[] { 0xFF, 0xC4, 0, 20, 0x00, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 });
            put(new[] { 0xFF, 0xC4, 0, 20, 0x10, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 });
            put(new[] { 0xFF, 0xDA, 0, 8, 1, 1, 0x00, 0, 63, 0 });
            long bits = 2L * ((width + 7) / 8) * ((height + 7) / 8);
            for (long i = 0; i < bits / 8; i++)
                o.WriteByte(0);
            if (bits % 8 != 0)
                o.WriteByte((byte)(0xFF >> (int)(bits % 8)));
            put(new[] { 0xFF, 0xD9 });
            return o.ToArray();
        }
    }

    public static class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InMutable;
            public bool InDither;
            public bool InJustDecodeBounds;
            public int InSampleSize;
            public Bitmap.Config InPreferredConfig;
        }

        /// <summary>Null when the file can't be read as an image, as on Android.</summary>
        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            if (!File.Exists(pathName))
                return null;
            var data = File.ReadAllBytes(pathName);
            int width = 0, height = 0;
            if (data.Length > 24 && data[0] == 0x89 && data[1] == (byte)'P')
            {
                width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
                height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
            }
            else
                for (var i = 2; i + 9 < data.Length && data[i] == 0xFF; i += 2 + (data[i + 2] << 8 | data[i + 3]))
                    if (data[i + 1] >= 0xC0 && data[i + 1] <= 0xC3)
                    {
                        height = data[i + 5] << 8 | data[i + 6];
                        width = data[i + 7] << 8 | data[i + 8];
                        break;
                    }
            if (width == 0 || height == 0)
                return null;
            var sample = opts != null && opts.InSampleSize > 1 ? opts.InSampleSize : 1;
            return new Bitmap(width / sample, height / sample);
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
}
