// Stand-in for the Android platform: android.util.AttributeSet, the attributes of a view's element
// in a layout.
namespace Android.Util
{
    public interface IAttributeSet
    {
        string GetAttributeValue(string namespaceUri, string name);
    }
}
