// Stand-in for the Android platform: java.lang.Number, as a parsed number is handed back.
namespace Java.Lang
{
    public class Number : Object
    {
        readonly double value;

        internal Number(double value)
        {
            this.value = value;
        }

        public double DoubleValue()
        {
            return value;
        }
    }
}
