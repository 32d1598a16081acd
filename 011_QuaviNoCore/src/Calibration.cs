/*
 * Holds the app's calibration and settings in static fields, restores them from Android shared
 * preferences the first time the class is used, and writes them back only through SaveCalibration.
 * Most values pass through float, int, bool or string preference keys, but RefDistPoint2,
 * CurrLocation and AngleZTol live only in memory. The two focus routines read the stored reference
 * height, distance, angles and image points and overwrite Focus, so those inputs must be set
 * before either is called. The unit helpers convert through meters as a common step, and
 * GetSensorSize returns a per-device constant chosen from the build brand and model strings.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.Widget;
using Java.Util;


namespace QuaviNo.Core
{
    /// <summary>
    /// Process-wide calibration and settings state, loaded from and saved to the "QuaviNo"
    /// shared preferences. Every field is static, so all screens see one copy and nothing persists
    /// until SaveCalibration is called.
    /// </summary>
    public static class Calibration
    {
        /// <summary>
        /// Persisted under "RefHeight" through a (float) cast, so a value read back after a restart
        /// keeps only about seven significant digits of the double set here.
        /// </summary>
        private static double _dRefHeight;

        private static double d_RefDistance;
        /// <summary>
        /// Only GroundU and GroundV of this point are persisted. ReadCalibration replaces the
        /// object each time it runs.
        /// </summary>
        private static Point p_refdist1;
        /// <summary>
        /// Never saved or loaded in this class, so it stays null until a caller assigns it.
        /// CalibrateFocusFromDistance dereferences it.
        /// </summary>
        private static Point p_refdist2;
        /// <summary>
        /// The focus routines pass (RefAngle minus AngleOffset) straight to Math.Sin and Math.Cos,
        /// so these angles are used as radians.
        /// </summary>
        private static double d_RefAngleX;
        private static double d_RefAngleZ;

        /// <summary>
        /// Subtracted from the matching reference angle before any trigonometry, so an offset equal
        /// to the reference angle makes the effective tilt zero.
        /// </summary>
        private static double _dAngleXOffset;
        private static double _dAngleZOffset;

        private static double _dfocus;
        /// <summary>
        /// Starts at 10 and has no preference key, so a changed tolerance lasts only until the
        /// process ends.
        /// </summary>
        private static int i_angleztol = 10;

        private static bool b_isCalibrated;
        private static bool b_refHeightCalibrated;
        private static bool b_orientationCalibrated;
        private static bool b_focusCalibrated;

        private static int i_refObjType;

        /// <summary>
        /// Kept only in memory; SaveCalibration writes no location.
        /// </summary>
        private static Location l_currloc;

        /// <summary>
        /// The static constructor treats a value below 1 as the first start of the app.
        /// </summary>
        private static int i_nrofmeasurement;
        private static int i_nrofcalibrations;
        private static bool b_showhelp;
        private static bool b_mute;
        private static int i_flashtype;
        private static int i_zoom;
        private static int i_disprot;

        /// <summary>
        /// ReadCalibration defaults these three flags to true when their keys are absent, unlike
        /// the other flags, which default to false.
        /// </summary>
        private static bool b_1stgroundmeas;
        private static bool b_1stwallmeas;
        private static bool b_1stplanemeas;

        /// <summary>
        /// Short unit code for RefHeight, "m" when nothing is stored. The unit helpers accept "m",
        /// "cm", "mm", "in", "ft" and "yd" as the start unit.
        /// </summary>
        private static string _sUnit;

        /// <summary>
        /// Factors from each unit to meters: multiplying converts into meters and dividing converts
        /// back out. For example, 2 ft × 0.3048 = 0.6096 m, and 0.6096 / 0.01 = 60.96 cm.
        /// </summary>
        private static readonly double d_m2m = 1;
        private static readonly double d_cm2m = 0.01;
        private static readonly double d_mm2m = 0.001;
        private static readonly double d_in2m = 0.0254;
        private static readonly double d_ft2m = 0.3048;
        private static readonly double d_yd2m = 0.9144;

        public static int DisplayRotation
        {
            get { return i_disprot; }
            set { i_disprot = value; }
        }

        public static int NrOfCalibrations
        {
            get { return i_nrofcalibrations; }
            set { i_nrofcalibrations = value; }
        }

        public static int FlashType
        {
            get { return i_flashtype; }
            set { i_flashtype = value; }
        }

        public static int RefObjType
        {
            get { return i_refObjType;}
            set { i_refObjType = value;}
        }

        public static int Zoom
        {
            get { return i_zoom; }
            set { i_zoom = value; }
        }

        public static int NrOfMeasurements
        {
            get { return i_nrofmeasurement; }
            set { i_nrofmeasurement = value; }
        }

        public static Location CurrLocation
        {
            get { return l_currloc; }
            set { l_currloc = value; }
        }

        public static int AngleZTol
        {
            get { return i_angleztol; }
            set { i_angleztol = value; }
        }

        public static double Focus
        {
            get { return _dfocus; }
            set { _dfocus = value; }
        }

        public static bool IsCalibrated
        {
            get { return b_isCalibrated; }
            set { b_isCalibrated = value; }
        }

        public static bool FirstGroundMeas
        {
            get { return b_1stgroundmeas; }
            set { b_1stgroundmeas = value; }
        }

        public static bool FirstWallMeas
        {
            get { return b_1stwallmeas; }
            set { b_1stwallmeas = value; }
        }

        public static bool FirstPlaneMeas
        {
            get { return b_1stplanemeas; }
            set { b_1stplanemeas = value; }
        }
        public static bool RefHeightCalibrated
        {
            get { return b_refHeightCalibrated; }
            set { b_refHeightCalibrated = value; }
        }

        public static bool OrientationCalibrated
        {
            get { return b_orientationCalibrated; }
            set { b_orientationCalibrated = value; }
        }

        public static bool FocusCalibrated
        {
            get { return b_focusCalibrated; }
            set { b_focusCalibrated = value; }
        }

        public static bool Mute
        {
            get { return b_mute; }
            set { b_mute = value; }
        }

        public static bool ShowHelp
        {
            get { return b_showhelp; }
            set { b_showhelp = value; }
        }

        public static Point RefDistPoint1
        {
            get { return p_refdist1; }
            set { p_refdist1 = value; }
        }

        public static Point RefDistPoint2
        {
            get { return p_refdist2; }
            set { p_refdist2 = value; }
        }

        public static double RefHeight
        {
            get { return _dRefHeight; }
            set { _dRefHeight = value; }
        }

        public static double RefDistance
        {
            get { return d_RefDistance; }
            set { d_RefDistance = value; }
        }

        public static double RefAngleX
        {
            get { return d_RefAngleX; }
            set { d_RefAngleX = value; }
        }

        public static double RefAngleZ
        {
            get { return d_RefAngleZ; }
            set { d_RefAngleZ = value; }
        }

        public static double AngleXOffset
        {
            get { return _dAngleXOffset; }
            set { _dAngleXOffset = value; }
        }

        public static double AngleZOffset
        {
            get { return _dAngleZOffset; }
            set { _dAngleZOffset = value; }
        }

        public static string RefUnit
        {
            get { return _sUnit; }
            set { _sUnit = value; }
        }

        /// <summary>
        /// The defaults set here are overwritten by ReadCalibration, whose own defaults are mostly
        /// false and 0, while the first-measurement flags default to true. The checks that follow
        /// repair those values on the first run.
        /// </summary>
        static Calibration()
        {
            Mute = false;
            ShowHelp = true;
            FirstWallMeas = true;
            FirstPlaneMeas = true;
            FirstGroundMeas = true;
            FlashType = (int) AutoFlashValue.Off;

            // Every value assigned above is overwritten here, either with its stored value or with
            // the read default for a missing key.
            ReadCalibration();

            // NrOfMeasurements reads as 0 when its key is absent, so this block runs on the first
            // start. It forces ShowHelp back to true, because ReadCalibration defaulted it to
            // false. Raising the count to 1 and saving keeps the block from running again.
            if (NrOfMeasurements < 1)
            {
                ShowHelp = true;
                FlashType = (int)AutoFlashValue.Off;
                NrOfMeasurements++;
                SaveCalibration();
            }

            // Zoom reads as 0 when unset. Any stored 0, including one a caller saved on purpose,
            // is replaced with 6 at the next start.
            if (Zoom == 0)
            {
                Zoom = 6;
                SaveCalibration();
            }
        }

        /// <summary>
        /// Reloads every persisted setting, using the default given in each Get call for missing
        /// keys. Stored floats are widened to double, so values keep the precision they had when
        /// saved as float.
        /// </summary>
        public static void ReadCalibration()
        {
            // A new point is created rather than the old one updated, so references to
            // RefDistPoint1 taken before this call keep their earlier coordinates.
            RefDistPoint1 = new Point();

            // The file name and mode must match those in SaveCalibration, or the two methods would
            // use different preference stores.
            var prefs = Android.App.Application.Context.GetSharedPreferences("QuaviNo", FileCreationMode.Private);
            Focus = prefs.GetFloat("Focus", 0);

            IsCalibrated = prefs.GetBoolean("IsCalibrated", false);
            RefHeightCalibrated = prefs.GetBoolean("RefHeightCalibrated", false);
            OrientationCalibrated = prefs.GetBoolean("OrientationCalibrated", false);
            FocusCalibrated = prefs.GetBoolean("FocusCalibrated", false);
            Mute = prefs.GetBoolean("Mute", false);
            ShowHelp = prefs.GetBoolean("ShowHelp", false);

            RefAngleX = prefs.GetFloat("RefAngleX", 0);
            RefAngleZ = prefs.GetFloat("RefAngleZ", 0);
            AngleXOffset = prefs.GetFloat("AngleXOffset", 0);
            AngleZOffset = prefs.GetFloat("AngleZOffset", 0);

            RefDistance = prefs.GetFloat("RefDistance", 0);
            RefDistPoint1.GroundU = prefs.GetFloat("RefPoint1U", 0);
            RefDistPoint1.GroundV = prefs.GetFloat("RefPoint1V", 0);

            RefHeight = prefs.GetFloat("RefHeight", 0);
            RefUnit = prefs.GetString("RefUnit", "m");

            NrOfMeasurements = prefs.GetInt("NrOfMeasurements", 0);
            NrOfCalibrations = prefs.GetInt("NrOfCalibrations", 0);
            DisplayRotation = prefs.GetInt("DisplayRotation", 0);

            FlashType = prefs.GetInt("FlashType", 0);
            Zoom = prefs.GetInt("Zoom", 0);
            RefObjType = prefs.GetInt("RefObjType", 0);

            FirstWallMeas = prefs.GetBoolean("FirstWallMeas", true);
            FirstPlaneMeas = prefs.GetBoolean("FirstPlaneMeas", true);
            FirstGroundMeas = prefs.GetBoolean("FirstGroundMeas", true);
        }

        /// <summary>
        /// Stages every persisted setting in one editor and stores them together. Doubles are
        /// narrowed to float, and RefDistPoint1 must not be null, because its GroundU and GroundV
        /// are read here.
        /// </summary>
        public static void SaveCalibration()
        {
            var prefs = Android.App.Application.Context.GetSharedPreferences("QuaviNo", FileCreationMode.Private);
            var prefEditor = prefs.Edit();
            prefEditor.PutFloat("Focus", (float) Focus);
            prefEditor.PutBoolean("IsCalibrated", IsCalibrated);
            prefEditor.PutBoolean("RefHeightCalibrated", RefHeightCalibrated);
            prefEditor.PutBoolean("FocusCalibrated", FocusCalibrated);
            prefEditor.PutBoolean("OrientationCalibrated", OrientationCalibrated);
            prefEditor.PutBoolean("Mute", Mute);
            prefEditor.PutBoolean("ShowHelp", ShowHelp);

            prefEditor.PutFloat("RefAngleX", (float) RefAngleX);
            prefEditor.PutFloat("RefAngleZ", (float) RefAngleZ);
            prefEditor.PutFloat("AngleXOffset", (float) AngleXOffset);
            prefEditor.PutFloat("AngleZOffset", (float) AngleZOffset);

            prefEditor.PutFloat("RefDistance", (float) RefDistance);
            prefEditor.PutFloat("RefPoint1U", (float) RefDistPoint1.GroundU);
            prefEditor.PutFloat("RefPoint1V", (float) RefDistPoint1.GroundV);

            prefEditor.PutFloat("RefHeight", (float) RefHeight);
            prefEditor.PutString("RefUnit", RefUnit);

            // These three write the backing fields directly; the values are the same ones the
            // properties return.
            prefEditor.PutInt("NrOfMeasurements", i_nrofmeasurement);
            prefEditor.PutInt("NrOfCalibrations", i_nrofcalibrations);
            prefEditor.PutInt("DisplayRotation", i_disprot);
            prefEditor.PutInt("FlashType", FlashType);
            prefEditor.PutInt("Zoom", Zoom);
            prefEditor.PutInt("RefObjType", RefObjType);

            prefEditor.PutBoolean("FirstWallMeas", FirstWallMeas);
            prefEditor.PutBoolean("FirstPlaneMeas", FirstPlaneMeas);
            prefEditor.PutBoolean("FirstGroundMeas", FirstGroundMeas);

            // Nothing above reaches storage until Commit. The Android Commit writes synchronously
            // on the calling thread before returning.
            prefEditor.Commit();
        }

        /// <summary>
        /// Derives Focus from reference point 1, the reference distance and height, and the
        /// offset-corrected tilt angles. The two pixel offsets move the point's image coordinates
        /// relative to a reference pixel before the projection is inverted.
        /// </summary>
        public static void CalibrateFocus(double d_xpxoffset, double d_ypxoffset)
        {
            // The effective tilt a is RefAngleX minus its offset, and g is RefAngleZ minus its
            // offset. Only their sines and cosines are used.
            var d_ca = Math.Cos(RefAngleX - AngleXOffset);
            var d_sa = Math.Sin(RefAngleX - AngleXOffset);
            var d_cg = Math.Cos(RefAngleZ - AngleZOffset);
            var d_sg = Math.Sin(RefAngleZ - AngleZOffset);

            // q is the horizontal coordinate minus the x offset. p negates GroundV before adding
            // the y offset, which reverses the direction of the vertical axis.
            var d_fq = RefDistPoint1.GroundU - d_xpxoffset;
            var d_fp = -1 * RefDistPoint1.GroundV + d_ypxoffset;
            // The distance and height enter the formula negated, as e and t.
            var d_fe = -1 * RefDistance;
            var d_ft = -1 * RefHeight;

            // With a = g = 0 this reduces to -e·p/t = -RefDistance·p/RefHeight. Example:
            // RefDistance 2, RefHeight 1.5, GroundV 400, y offset 100 gives p = -300 and Focus =
            // -2·(-300)/1.5 = 400. When RefHeight and RefDistance are both 0 (the first-run read
            // defaults), numerator and denominator are 0 and Focus becomes NaN.
            Focus = -1 * (d_fe * d_ca + d_ft * d_sa) * (d_fp * d_cg - d_fq * d_sg) / (d_ft * d_ca - d_fe * d_sa);
        }

        /// <summary>
        /// Derives Focus from the pixel distance between the two reference points and the real
        /// RefDistance. RefDistPoint2 must be assigned first, because ReadCalibration creates only
        /// point 1.
        /// </summary>
        public static void CalibrateFocusFromDistance(double d_xpxoffset, double d_ypxoffset)
        {
            // Euclidean distance in image units between the two reference points.
            var d_distimg = Math.Sqrt(Math.Pow(RefDistPoint2.GroundV - RefDistPoint1.GroundV, 2) + Math.Pow(RefDistPoint2.GroundU - RefDistPoint1.GroundU, 2));
            
            var d_dr = RefDistance;
            var d_ht = -1 * RefHeight;

            // sin(π/2 + a) equals cos a, so this is RefHeight·d/(RefDistance·cos a). Example:
            // RefHeight 1.5, d = 200, RefDistance 3, a = 0 gives 1.5·200/3 = 100. A RefDistance of
            // 0 or a = ±π/2 gives a zero denominator, so the result is infinite or NaN.
            Focus = -1 * (d_ht * d_distimg) / (Math.Sin(Math.PI / 2d + RefAngleX - AngleXOffset) * d_dr);
        }

        /// <summary>
        /// Converts the stored RefHeight, not a passed value, from a short start code to a target
        /// given in label form such as "[cm] (Centimeter)". Example: RefHeight 150, "cm", "[in]
        /// (Inch)" gives 1.5 m, then 1.5/0.0254 ≈ 59.06.
        /// </summary>
        public static double RefUnitConversion(string s_startUnit, string s_targetUnit)
        {
            double d_refheightinm = 0;

            // An unmatched start code leaves the result at 0, whatever RefHeight is.
            switch (s_startUnit)
            {
                case "m":
                    d_refheightinm = d_m2m*RefHeight;
                    break;
                case "cm":
                    d_refheightinm = d_cm2m*RefHeight;
                    break;
                case "mm":
                    d_refheightinm = d_mm2m*RefHeight;
                    break;
                case "in":
                    d_refheightinm = d_in2m*RefHeight;
                    break;
                case "ft":
                    d_refheightinm = d_ft2m*RefHeight;
                    break;
                case "yd":
                    d_refheightinm = d_yd2m*RefHeight;
                    break;
            }

            // Target names must be the bracketed labels. A short code such as "cm" matches no case
            // here, so the value is returned in meters.
            switch (s_targetUnit)
            {
                case "[m] (Meter)":
                    d_refheightinm = d_refheightinm/d_m2m;
                    break;
                case "[cm] (Centimeter)":
                    d_refheightinm = d_refheightinm/d_cm2m;
                    break;
                case "[mm] (Millimeter)":
                    d_refheightinm = d_refheightinm/d_mm2m;
                    break;
                case "[in] (Inch)":
                    d_refheightinm = d_refheightinm/d_in2m;
                    break;
                case "[ft] (Feet)":
                    d_refheightinm = d_refheightinm/d_ft2m;
                    break;
                case "[yd] (Yard)":
                    d_refheightinm = d_refheightinm/d_yd2m;
                    break;
            }

            return d_refheightinm;
        }

        /// <summary>
        /// Converts any value between two short unit codes through meters. Example: 6, "ft", "cm"
        /// gives 6·0.3048 = 1.8288 m, then 1.8288/0.01 = 182.88.
        /// </summary>
        public static double UnitConversion(double d_value, string s_startUnit, string s_targetUnit)
        {
            // An unmatched start code leaves the value as it is, so it is then treated as meters.
            switch (s_startUnit)
            {
                case "m":
                    d_value = d_m2m * d_value;
                    break;
                case "cm":
                    d_value = d_cm2m * d_value;
                    break;
                case "mm":
                    d_value = d_mm2m * d_value;
                    break;
                case "in":
                    d_value = d_in2m * d_value;
                    break;
                case "ft":
                    d_value = d_ft2m * d_value;
                    break;
                case "yd":
                    d_value = d_yd2m * d_value;
                    break;
            }

            // An unmatched target code returns the value in meters.
            switch (s_targetUnit)
            {
                case "m":
                    d_value = d_value / d_m2m;
                    break;
                case "cm":
                    d_value = d_value / d_cm2m;
                    break;
                case "mm":
                    d_value = d_value / d_mm2m;
                    break;
                case "in":
                    d_value = d_value / d_in2m;
                    break;
                case "ft":
                    d_value = d_value / d_ft2m;
                    break;
                case "yd":
                    d_value = d_value / d_yd2m;
                    break;
            }

            return d_value;
        }

        /// <summary>
        /// Returns a constant chosen from Build.Brand and Build.Model, or -1.0 if no test matches.
        /// The brand is matched case-insensitively as a substring. The tests are independent ifs
        /// with no else, so when several match, the one written last decides the value.
        /// </summary>
        public static double GetSensorSize()
        {
            var d_sensiz = -1.0;

            var s_model = Android.OS.Build.Model;
            var s_brand = Android.OS.Build.Brand;

            // Array tests use string.Contains, which is ordinal and case-sensitive. The single
            // IndexOf tests ignore case, so a lower-case model string can match the single tests
            // but not the arrays.
            if (s_brand.IndexOf("Sony", StringComparison.CurrentCultureIgnoreCase) > -1)
            {
                var a_test1 = new[] { "C6603", "C6602" };
                if (a_test1.Any(s_model.Contains))
                    d_sensiz = 5.77;

                var a_test2 = new[] { "C6902", "C6903", "C6906", "C6916", "C6943", "L39t", "SO-01F", "SOL23", "D6502",
                    "D6503", "D6543", "L50t", "L50u", 
                    "SO-03F", "401SO", 
                    "D6603", "D6633", "D6643", "D6653", 
                    "D6616", 
                    "D6708", "SO-01G", "SOL26", "L55t", "L55u2" };
                if (a_test2.Any(s_model.Contains))
                    d_sensiz = 11.043;
            }

            // Entries are substrings, so a short code also matches every longer model string that
            // contains it. Where two entries in this block both match a model, the later test
            // overwrites the earlier value.
            if (s_brand.IndexOf("Samsung", StringComparison.CurrentCultureIgnoreCase) > -1)
            {
                if (s_model.IndexOf("GT-I9082", StringComparison.CurrentCultureIgnoreCase) > -1)
                    d_sensiz = 4.6;
                if (s_model.IndexOf("GT-S5360", StringComparison.CurrentCultureIgnoreCase) > -1)
                    d_sensiz = 3.455;
                if (s_model.IndexOf("GT-S7562", StringComparison.CurrentCultureIgnoreCase) > -1)
                    d_sensiz = 4.55;
                if (s_model.IndexOf("GT-P5110", StringComparison.CurrentCultureIgnoreCase) > -1)
                    d_sensiz = 3.614;
                if (s_model.IndexOf("GT-S583", StringComparison.CurrentCultureIgnoreCase) > -1)
                    d_sensiz = 4.6;
                if (s_model.IndexOf("SM-N910", StringComparison.CurrentCultureIgnoreCase) > -1)
                    d_sensiz = 8.787;
                if (s_model.IndexOf("N900", StringComparison.CurrentCultureIgnoreCase) > -1)
                    d_sensiz = 8.3;

                var a_test1 = new[] { "SCH-I605", "SCH-N719", "SCH-R950", "SGH-I317", "SGH-N025",
                "SGH-T889", "SHV-E250", "SPH-L900", "GT-N7100"};
                if (a_test1.Any(s_model.Contains))
                    d_sensiz = 7.938;

                var a_test2 = new[] {  "GT-I9220", "GT-I9228", "GT-N7000", "GT-N7005", "SC-05D",
                    "SCH-I889", "SGH-I717", "SGH-T879",  "SHV-E160"};
                if (a_test2.Any(s_model.Contains))
                    d_sensiz = 5.686;

                var a_test3 = new[] { "GT-I919", "SPH-L520", "SCH-I435", "SCH-R890", "SCH-R530U", "SGH-I257" };
                if (a_test3.Any(s_model.Contains))
                    d_sensiz = 5.3;

                var a_test4 = new[] { "GT-I8190", "SM-G730A" };
                if (a_test4.Any(s_model.Contains))
                    d_sensiz = 5.786;

                if (s_model.IndexOf("SM-G870", StringComparison.CurrentCultureIgnoreCase) > -1)
                    d_sensiz = 9.769;
                if (s_model.IndexOf("SM-G900", StringComparison.CurrentCultureIgnoreCase) > -1)
                    d_sensiz = 9.769;

                var a_test5 = new[] { "SCH-I545", "SGH-I337", "SGH-M919", "SHV-E300", "GT-I9515", "SPH-L720", "SCH-R970",
                    "SCH-I959", "SGH-N045", "GT-I950" };
                if (a_test5.Any(s_model.Contains))
                    d_sensiz = 8.3;

                var a_test6 = new[] { "GT-I930", "SCH-I535", "SCH-I939", "SCH-J021", "SCH-R530", "SCH-S960L",
                    "SCH-S968C", "SGH-I747", "SGH-N035", "SGH-N064", "SGH-T999", "SHV-E210", "SPH-L710" };
                if (a_test6.Any(s_model.Contains))
                    d_sensiz = 5.664;

                var a_test7 = new[] { "SGH-I757M", "SGH-I727R", "SGH-I777", "SGH-I927", "SGH-T989", "SHW-M250",
                    "SPH-D710", "GT-I9100", "GT-I9108", "GT-I9210T" };
                if (a_test7.Any(s_model.Contains))
                    d_sensiz = 7.9375;

                // This check comes after the array tests above. For a model that matches both,
                // this value replaces theirs.
                if (s_model.IndexOf("GT-I900", StringComparison.CurrentCultureIgnoreCase) > -1)
                    d_sensiz = 4.536;
                if (s_model.IndexOf("SGH-I997", StringComparison.CurrentCultureIgnoreCase) > -1)
                    d_sensiz = 4.714;

                var a_test8 = new[] { "SGH-I897", "SGH-I896", "SGH-T959", "SCH-I500", "SCH-S950", "SPH-D700", "SCH-I405" };
                if (a_test8.Any(s_model.Contains))
                    d_sensiz = 4.536;

                if (s_model.IndexOf("SCH-R930", StringComparison.CurrentCultureIgnoreCase) > -1)
                    d_sensiz = 4.828;

                var a_test9 = new[] { "SCH-S720", "SCH-R910", "SCH-R915" };
                if (a_test9.Any(s_model.Contains))
                    d_sensiz = 4.536;
            }

            if (s_brand.IndexOf("Motorola", StringComparison.CurrentCultureIgnoreCase) > -1)
            {
                if (s_model.IndexOf("XT910", StringComparison.CurrentCultureIgnoreCase) > -1)
                    d_sensiz = 6.922;
                if (s_model.IndexOf("XT912", StringComparison.CurrentCultureIgnoreCase) > -1)
                    d_sensiz = 2.528;

                var a_test1 = new[] { "XT1063", "XT1064", "XT1068", "XT1069" };
                if (a_test1.Any(s_model.Contains))
                    d_sensiz = 7.938;

                var a_test2 = new[] { "XT1049", "XT1050", "XT1052", "XT1053", "XT1055", "XT1056", "XT1058", "XT1060" };
                if (a_test2.Any(s_model.Contains))
                    d_sensiz = 9.769;

                var a_test3 = new[] { "MZ604", "MZ601", "MZ600", "MZ605" };
                if (a_test3.Any(s_model.Contains))
                    d_sensiz = 5.836;
            }

            if (s_brand.IndexOf("LG", StringComparison.CurrentCultureIgnoreCase) > -1)
            {
                // "925" has no letter prefix, so any model string containing those three digits
                // matches.
                var a_test1 = new[] { "P920", "925", "P720" };
                if (a_test1.Any(s_model.Contains))
                    d_sensiz = 6.922;

                if (s_model.IndexOf("P880", StringComparison.CurrentCultureIgnoreCase) > -1)
                    d_sensiz = 4.745;

                var a_test2 = new[] { "P990", "SU660" };
                if (a_test2.Any(s_model.Contains))
                    d_sensiz = 6.478;

                var a_test3 = new[] { "D852", "D855", "F400L", "F400S", "F460L", "F470S", "D850", "D851" };
                if (a_test3.Any(s_model.Contains))
                    d_sensiz = 8.458;

                var a_test4 = new[] { "D800", "D801", "D802", "D803", "D805", "LS980", "VS980" };
                if (a_test4.Any(s_model.Contains))
                    d_sensiz = 8.3;
            }

            if (s_brand.IndexOf("HTC", StringComparison.CurrentCultureIgnoreCase) > -1)
            {
                // A model containing "one" starts at 6.099, and the nested tests can then override
                // it in order. Because "x" also occurs inside "max", a string containing "max"
                // first gets 7.35 and then 8.467 from the later test.
                if (s_model.IndexOf("one", StringComparison.CurrentCultureIgnoreCase) > -1)
                {
                    d_sensiz = 6.099;
                    if (s_model.IndexOf("x", StringComparison.CurrentCultureIgnoreCase) > -1)
                        d_sensiz = 7.35;
                    if (s_model.IndexOf("s", StringComparison.CurrentCultureIgnoreCase) > -1)
                        d_sensiz = 5.6;
                    if (s_model.IndexOf("m8", StringComparison.CurrentCultureIgnoreCase) > -1)
                        d_sensiz = 8.467;
                    if (s_model.IndexOf("m7", StringComparison.CurrentCultureIgnoreCase) > -1)
                        d_sensiz = 8.467;
                    if (s_model.IndexOf("mini", StringComparison.CurrentCultureIgnoreCase) > -1)
                        d_sensiz = 8.467;
                    if (s_model.IndexOf("max", StringComparison.CurrentCultureIgnoreCase) > -1)
                        d_sensiz = 8.467;
                }

                // Starts at 5.6 and is lowered to 5.586 if either nested substring is present.
                if (s_model.IndexOf("EVO", StringComparison.CurrentCultureIgnoreCase) > -1)
                {
                    d_sensiz = 5.6;
                    if (s_model.IndexOf("3D", StringComparison.CurrentCultureIgnoreCase) > -1)
                        d_sensiz = 5.586;
                    if (s_model.IndexOf("4G", StringComparison.CurrentCultureIgnoreCase) > -1)
                        d_sensiz = 5.586;
                }

                if (s_model.IndexOf("Sensation", StringComparison.CurrentCultureIgnoreCase) > -1)
                {
                    // Both substrings are required. With only the outer one, the value set by
                    // earlier tests, or -1.0, is kept.
                    if (s_model.IndexOf("XE", StringComparison.CurrentCultureIgnoreCase) > -1)
                        d_sensiz = 5.586;
                }
            }

            // These four tests run for every brand and come after the brand blocks, so a match
            // here overrides any brand-specific value.
            var a_testone = new[] { "1A008A", "ME571K" };
            if (a_testone.Any(s_model.Contains))
                d_sensiz = 4.58;

            var a_testtwo = new[] { "XT1103", "XT1100" };
            if (a_testtwo.Any(s_model.Contains))
                d_sensiz = 5.87;

            var a_testthree = new[] { "D821", "D820" };
            if (a_testthree.Any(s_model.Contains))
                d_sensiz = 7.938;

            var a_testfour = new[] { "E960" };
            if (a_testfour.Any(s_model.Contains))
                d_sensiz = 6.35;

            return d_sensiz;
        }
    }
}
