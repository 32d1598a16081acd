/*
 * Static tuning table for world generation and unit scaling, built once by the static constructor
 * before Balance is first used. Integers that depend on world size live in dictionaries keyed by
 * WorldSize. Values that change with position come from Curves whose Constant loops hold the end
 * values outside the key range.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Ice
{
    public static class Balance
    {
        public static Dictionary<WorldSize, int> WorldRadius;
        public static Dictionary<WorldSize, int> StationCount;
        public static Dictionary<WorldSize, int> TeamCount;
        public static Color[] TeamColors;
        public static Dictionary<WorldSize, int> SpawnLimit;
        public static Curve AttackCurve;
        public static Curve HealthCurve;
        public static Curve SpeedCurve;
        public static Curve UpgradeLimits;

        static Balance()
        {
            // Constant pre and post loops clamp evaluation outside the keys to the end values, so
            // Evaluate(-3) gives 50 and Evaluate(40) gives 4500; between the two keys values are
            // interpolated.
            UpgradeLimits = new Curve()
                                {
                                    PreLoop = CurveLoopType.Constant,
                                    PostLoop = CurveLoopType.Constant,
                                };
            UpgradeLimits.Keys.Add(new CurveKey(0f, 50f)); //level 1 | 50
            UpgradeLimits.Keys.Add(new CurveKey(27f, 4500f)); //level 28 | 4500
            UpgradeLimits.ComputeTangents(CurveTangent.Smooth);


            // Three keys give a steep first step and a flatter rise: 1 at 0, 2 at 1, 5 at 10, and
            // held at 5 beyond 10.
            AttackCurve = new Curve()
                              {
                                  PreLoop = CurveLoopType.Constant,
                                  PostLoop = CurveLoopType.Constant
                              };
            AttackCurve.Keys.Add(new CurveKey(0f, 1f));
            AttackCurve.Keys.Add(new CurveKey(1f, 2f));
            AttackCurve.Keys.Add(new CurveKey(10f, 5f));

            // Health and speed follow the same three-key shape: health goes 5, 10, 40 and speed
            // goes 40, 60, 200 at positions 0, 1 and 10.
            HealthCurve = new Curve()
                              {
                                  PreLoop = CurveLoopType.Constant,
                                  PostLoop = CurveLoopType.Constant
                              };
            HealthCurve.Keys.Add(new CurveKey(0f, 5f));
            HealthCurve.Keys.Add(new CurveKey(1f, 10f));
            HealthCurve.Keys.Add(new CurveKey(10f, 40f));

            SpeedCurve = new Curve()
                            {
                                PreLoop = CurveLoopType.Constant,
                                PostLoop = CurveLoopType.Constant
                            };
            SpeedCurve.Keys.Add(new CurveKey(0f, 40f));
            SpeedCurve.Keys.Add(new CurveKey(1f, 60f));
            SpeedCurve.Keys.Add(new CurveKey(10f, 200f));

            // Tangents are computed after all keys have been added, because ComputeTangents works
            // only on the keys present at the time of the call.
            AttackCurve.ComputeTangents(CurveTangent.Smooth);
            HealthCurve.ComputeTangents(CurveTangent.Smooth);
            SpeedCurve.ComputeTangents(CurveTangent.Smooth);

            // Each dictionary below has entries for Normal, Huge, Small and Tiny; indexing with
            // any other WorldSize throws KeyNotFoundException.
            WorldRadius = new Dictionary<WorldSize, int>
                              {
                                  {WorldSize.Normal, 3200},
                                  {WorldSize.Huge, 6000},
                                  {WorldSize.Small, 2600},
                                  {WorldSize.Tiny, 2000}
                              };

            StationCount = new Dictionary<WorldSize, int>
                               {
                                   {WorldSize.Normal, 40},
                                   {WorldSize.Huge, 100},
                                   {WorldSize.Small, 30},
                                   {WorldSize.Tiny, 15}
                               };

            TeamCount = new Dictionary<WorldSize, int>
                            {
                                {WorldSize.Normal, 4},
                                {WorldSize.Huge, 4},
                                {WorldSize.Small, 4},
                                {WorldSize.Tiny, 4}
                            };

            // Limits run opposite to world size, from Tiny at 25 down to Huge at 13.
            SpawnLimit = new Dictionary<WorldSize, int>
                             {
                                 {WorldSize.Normal, 15},
                                 {WorldSize.Huge, 13},
                                 {WorldSize.Small, 20},
                                 {WorldSize.Tiny, 25}
                             };

            // Five colours are listed, while TeamCount is 4 for every size.
            TeamColors = new[]
                             {
                                 Color.YellowGreen,
                                 Color.DeepSkyBlue,
                                 Color.DarkViolet,
                                 Color.Orange,
                                 Color.IndianRed
                             };
        }
    }
}
