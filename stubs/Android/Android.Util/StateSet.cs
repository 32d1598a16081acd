// Stand-in for the Android platform: android.util.StateSet, the state sets drawables are chosen by.
using System.Collections.Generic;

namespace Android.Util
{
    public static class StateSet
    {
        /// <summary>The set that matches every state.</summary>
        public static IList<int> WildCard
        {
            get { return new int[0]; }
        }
    }
}
