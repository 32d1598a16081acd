/*
 * Small Vector2 helpers: component access by index, per-axis scaling, and an angle measured from
 * the negative Y axis.
 */
using System;

using Microsoft.Xna.Framework;

namespace Ice
{
    public static class Vector2Extensions
    {
        public static float Index(this Vector2 v, int i)
        {
            switch (i)
            {
                case 0:
                    return v.X;
                case 1:
                    return v.Y;
                default:
                    throw new IndexOutOfRangeException();
            }
        }

        public static Vector2 Part(this Vector2 v, float x, float y)
        {
            return new Vector2(v.X * x, v.Y * y);
        }

        public static float Angle(this Vector2 v)
        {
            // Atan2(X, −Y) is 0 for (0, −1) and π/2 for (1, 0), so angles grow clockwise on a
            // screen whose Y points down.
            return (float)Math.Atan2(v.X, -v.Y);
        }
    }
}
