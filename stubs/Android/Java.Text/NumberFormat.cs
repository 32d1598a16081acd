// Stand-in for the Android platform: java.text's number parsing, in the device's locale (the host's
// culture).
using System.Globalization;
using System.Text.RegularExpressions;

namespace Java.Text
{
    public abstract class NumberFormat : Java.Lang.Object
    {
        public static NumberFormat Instance
        {
            get { return new DecimalFormat(CultureInfo.CurrentCulture); }
        }

        public abstract Java.Lang.Number Parse(string source);
    }

    public class DecimalFormat : NumberFormat
    {
        readonly CultureInfo culture;

        internal DecimalFormat(CultureInfo culture)
        {
            this.culture = culture;
        }

        public DecimalFormatSymbols DecimalFormatSymbols
        {
            get { return new DecimalFormatSymbols(culture.NumberFormat.NumberDecimalSeparator[0]); }
        }

        /// <summary>The number at the start of the text, as DecimalFormat.parse reads it; throws when none is there.</summary>
        public override Java.Lang.Number Parse(string source)
        {
            var separator = culture.NumberFormat.NumberDecimalSeparator;
            var match = Regex.Match(source, "^-?[0-9]*(" + Regex.Escape(separator) + "[0-9]*)?");
            var digits = match.Value.Replace(separator, ".");
            if (!Regex.IsMatch(digits, "[0-9]"))
                throw new ParseException("Unparseable number: \"" + source + "\"");
            return new Java.Lang.Number(double.Parse(digits.TrimEnd('.'), CultureInfo.InvariantCulture));
        }
    }

    public class DecimalFormatSymbols : Java.Lang.Object
    {
        internal DecimalFormatSymbols(char decimalSeparator)
        {
            DecimalSeparator = decimalSeparator;
        }

        public char DecimalSeparator { get; private set; }
    }

    public class ParseException : Java.Lang.Throwable
    {
        public ParseException(string message) : base(message)
        {
        }
    }
}
