// Stand-in for the Android platform: 2D drawing. Nothing is rendered: a canvas records what is drawn
// on it (lines, text along paths, ovals), and the stand-in device shows a view's last drawing on
// the screen.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Android.Graphics
{
    public class Canvas : Java.Lang.Object
    {
        internal readonly List<string> Drawn = new List<string>();

        public Canvas()
        {
        }

        public Canvas(Bitmap bitmap)
        {
        }

        internal static string N(double v)
        {
            return Math.Round(v).ToString(CultureInfo.InvariantCulture);
        }

        public void DrawPath(Path path, Paint paint)
        {
            Drawn.Add("line " + path);
        }

        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint)
        {
            Drawn.Add("line " + N(startX) + "," + N(startY) + "-" + N(stopX) + "," + N(stopY));
        }

        public void DrawTextOnPath(string text, Path path, float hOffset, float vOffset, Paint paint)
        {
            Drawn.Add("text \"" + text + "\" along " + path);
        }

        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint)
        {
        }
    }

    public class Path : Java.Lang.Object
    {
        readonly List<(float X, float Y)> points = new List<(float X, float Y)>();

        public void Rewind()
        {
            points.Clear();
        }

        public void MoveTo(float x, float y)
        {
            points.Clear();
            points.Add((x, y));
        }

        public void LineTo(float x, float y)
        {
            points.Add((x, y));
        }

        public override string ToString()
        {
            return string.Join("-", points.ConvertAll(p => Canvas.N(p.X) + "," + Canvas.N(p.Y)));
        }
    }

    public class Paint : Java.Lang.Object
    {
        public enum Style
        {
            Fill = 0,
            Stroke = 1,
            FillAndStroke = 2,
        }

        public enum Align
        {
            Left = 0,
            Center = 1,
            Right = 2,
        }

        public Color Color { get; set; }
        public float StrokeWidth { get; set; }
        public float TextSize { get; set; }
        public bool AntiAlias { get; set; }
        public Align TextAlign { get; set; }
        internal Style PaintStyle;

        public void SetARGB(int a, int r, int g, int b)
        {
            Color = Color.Argb(a, r, g, b);
        }

        public void SetStyle(Style style)
        {
            PaintStyle = style;
        }

        public void Set(Paint src)
        {
            Color = src.Color;
            StrokeWidth = src.StrokeWidth;
            TextSize = src.TextSize;
            AntiAlias = src.AntiAlias;
            TextAlign = src.TextAlign;
            PaintStyle = src.PaintStyle;
        }

        /// <summary>The stand-in's font: each character half the text size wide, as tall as the text size.</summary>
        public void GetTextBounds(string text, int start, int end, Rect bounds)
        {
            bounds.Set(0, (int)-TextSize, (int)Math.Ceiling((end - start) * TextSize / 2), 0);
        }
    }

    public class Rect : Java.Lang.Object
    {
        public int Left, Top, Right, Bottom;

        public void Set(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Width()
        {
            return Right - Left;
        }

        public int Height()
        {
            return Bottom - Top;
        }

        public float ExactCenterX()
        {
            return (Left + Right) * 0.5f;
        }

        public float ExactCenterY()
        {
            return (Top + Bottom) * 0.5f;
        }
    }

    public class SurfaceTexture : Java.Lang.Object
    {
        /// <summary>What the surface shows, as the device describes it (a camera's preview).</summary>
        internal string Shows;
    }

    public enum ImageFormatType
    {
        Jpeg = 256,
    }
}
