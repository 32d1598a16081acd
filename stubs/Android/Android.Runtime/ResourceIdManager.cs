// Stand-in for the Android platform: the generated Resource classes call this; ids here never change.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
