// Stand-in for the Android platform: java.lang.String, a text handed over from the Java side.
namespace Java.Lang
{
    public sealed class String : Object
    {
        readonly string value;

        public String(string value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return value;
        }
    }
}
