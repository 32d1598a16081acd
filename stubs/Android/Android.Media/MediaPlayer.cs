// Stand-in for the Android platform: android.media.MediaPlayer. The stand-in device has no screen
// or speaker: what plays is reported (its resource, and whether it loops).
using StandIn;

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        readonly string kind;
        readonly string source;

        internal MediaPlayer(string kind, string source)
        {
            this.kind = kind;
            this.source = source;
        }

        internal string Source
        {
            get { return source; }
        }

        public bool Looping { get; set; }

        public bool IsPlaying { get; private set; }

        public void Start()
        {
            IsPlaying = true;
            Device.Report(kind + " plays: " + source + (Looping ? " (looping)" : " (once)"));
        }

        /// <summary>A resource path as a person would read it: android.resource://pkg/id as raw/name.</summary>
        internal static string SourceName(string path)
        {
            const string scheme = "android.resource://";
            int id;
            if (path != null && path.StartsWith(scheme) && int.TryParse(path.Substring(path.LastIndexOf('/') + 1), out id))
            {
                var name = AppResources.Of(Device.App).NameOf("raw", id);
                if (name != null)
                    return "raw/" + name;
            }
            return path;
        }

        public interface IOnPreparedListener
        {
            void OnPrepared(MediaPlayer mp);
        }
    }
}
