// Part of the Android stand-in: namespaces the apps import, of which they call nothing yet; each
// holds only a name, so that the imports resolve.
namespace Android.Preferences
{
    static class PreferenceManager
    {
    }
}

namespace Android.Hardware.Display
{
    static class DisplayManager
    {
    }
}

namespace Java.Net
{
    static class URL
    {
    }
}
