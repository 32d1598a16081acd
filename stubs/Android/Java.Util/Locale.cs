// Stand-in for the Android platform: java.util.Locale, read from the host's culture.
using System.Globalization;

namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        readonly CultureInfo culture;

        Locale(CultureInfo culture)
        {
            this.culture = culture;
        }

        public static Locale Default
        {
            get { return new Locale(CultureInfo.CurrentCulture); }
        }

        public string Language
        {
            get { return culture.TwoLetterISOLanguageName == "iv" ? "en" : culture.TwoLetterISOLanguageName; }
        }
    }
}
