// Stand-in for the Android platform: android.media.ExifInterface, reading the tags of a JPEG's Exif
// block (the orientation, which is all the apps ask for).
using System.IO;

namespace Android.Media
{
    public enum Orientation
    {
        Undefined = 0,
        Normal = 1,
        FlipHorizontal = 2,
        Rotate180 = 3,
        FlipVertical = 4,
        Transpose = 5,
        Rotate90 = 6,
        Transverse = 7,
        Rotate270 = 8,
    }

    public class ExifInterface : Java.Lang.Object
    {
        public const string TagOrientation = "Orientation";

        readonly byte[] data;

        public ExifInterface(string filename)
        {
            data = File.ReadAllBytes(filename);
        }

        public int GetAttributeInt(string tag, int defaultValue)
        {
            if (tag != TagOrientation)
                return defaultValue;
            // APP1 "Exif\0\0", then a TIFF header and IFD0, whose entry 0x0112 is the orientation.
            for (var i = 2; i + 4 < data.Length && data[i] == 0xFF; i += 2 + (data[i + 2] << 8 | data[i + 3]))
            {
                if (data[i + 1] != 0xE1 || i + 18 > data.Length || data[i + 4] != 'E' || data[i + 5] != 'x')
                    continue;
                var tiff = i + 10;
                var motorola = data[tiff] == 'M';
                System.Func<int, int, int> read = (at, size) =>
                {
                    var value = 0;
                    for (var k = 0; k < size; k++)
                        value |= data[at + k] << 8 * (motorola ? size - 1 - k : k);
                    return value;
                };
                var ifd = tiff + read(tiff + 4, 4);
                for (int n = read(ifd, 2), e = ifd + 2; n > 0 && e + 12 <= data.Length; n--, e += 12)
                    if (read(e, 2) == 0x0112)
                        return read(e + 8, 2);
            }
            return defaultValue;
        }
    }
}
