// Stand-in for the Android platform: android.media.MediaPlayer. The stand-in device has no screen
// or speaker: what plays is reported (its resource, whether it loops, the volume set).
using System.Globalization;
using Android.Content;
using StandIn;

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        readonly string kind;
        readonly string source;
        string volume;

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

        /// <summary>How long a sound made by Create plays, read from its WAV file; 0 when not known.</summary>
        int duration;

        /// <summary>A player of a raw resource, or null when its file can't be opened, as on Android.</summary>
        public static MediaPlayer Create(Context context, int resid)
        {
            var name = context.AppResources.NameOf("raw", resid, true);
            using (var file = context.AppResources.OpenResource("raw", name))
            {
                if (file == null)
                    return null;
                var header = new byte[44];
                var wav = file.Read(header, 0, 44) == 44 && header[0] == 'R' && header[8] == 'W';
                var byteRate = System.BitConverter.ToInt32(header, 28);
                return new MediaPlayer("sound", "raw/" + name) { duration = wav && byteRate > 0 ? (int)System.Math.Max(1, System.BitConverter.ToInt32(header, 40) * 1000L / byteRate) : 0 };
            }
        }

        public void SetVolume(float leftVolume, float rightVolume)
        {
            volume = leftVolume == rightVolume ? leftVolume.ToString(CultureInfo.InvariantCulture)
                : leftVolume.ToString(CultureInfo.InvariantCulture) + "/" + rightVolume.ToString(CultureInfo.InvariantCulture);
        }

        public void Start()
        {
            IsPlaying = true;
            Device.Report(kind + " plays: " + source + (Looping ? " (looping)" : " (once)") + (volume == null ? "" : " at volume " + volume));
            if (duration > 0 && !Looping)
                Loop.PostDelayed(() => IsPlaying = false, duration);
        }

        public void Release()
        {
            IsPlaying = false;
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
