// Stand-in for Raygun4Net (Mindscape.Raygun4Net), the crash reporter: attaching records the key it was
// given; no report is sent anywhere.
using System.Collections.Generic;

namespace Mindscape.Raygun4Net
{
    public class RaygunClient
    {
        /// <summary>The API keys the app attached with, in order.</summary>
        public static readonly List<string> Attached = new List<string>();

        public static void Attach(string apiKey)
        {
            lock (Attached)
                Attached.Add(apiKey);
        }
    }
}
