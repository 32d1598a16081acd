// Stand-in for the Android platform: java.lang.Math.
namespace Java.Lang
{
    public static class Math
    {
        /// <summary>The closest int, halves rounded up (Java's rule).</summary>
        public static int Round(float a)
        {
            return (int)System.Math.Floor(a + 0.5f);
        }
    }
}
