// Stand-in for the Android platform: the modes of Context.GetSharedPreferences and OpenFileOutput.
namespace Android.Content
{
    public enum FileCreationMode
    {
        Private = 0,
        WorldReadable = 1,
        WorldWriteable = 2,
        Append = 32768,
    }
}
