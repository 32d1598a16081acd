// Stand-in for the Android platform: android.media.MediaPlayer. The stand-in device has no screen
// or speaker: what plays is reported (its resource, whether it loops, the volume set). A sound from
// a file descriptor or a raw resource (an app's silent placeholder) ends at once: its Completion
// follows on the UI thread.
using System;
using System.Globalization;
using Android.Content;
using StandIn;

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        readonly string kind;
        string source;
        string volume;
        bool fromFile;
        bool released;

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

        public MediaPlayer() : this("sound", null)
        {
        }

        public event EventHandler Completion;

        public void SetDataSource(Java.IO.FileDescriptor fd, long offset, long length)
        {
            source = fd.Path;
            fromFile = true;
        }

        public void Prepare()
        {
        }

        /// <summary>A player of a raw resource, or null when its file can't be opened, as on Android.</summary>
        public static MediaPlayer Create(Context context, int resid)
        {
            var name = context.AppResources.NameOf("raw", resid, true);
            using (var file = context.AppResources.OpenResource("raw", name))
                return file == null ? null : new MediaPlayer("sound", "raw/" + name) { fromFile = true };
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
            if (fromFile && !Looping)
                Loop.Post(() =>
                {
                    if (released || !IsPlaying)
                        return;
                    IsPlaying = false;
                    var handler = Completion;
                    if (handler != null)
                        handler(this, EventArgs.Empty);
                });
        }

        public void Release()
        {
            released = true;
            IsPlaying = false;
        }

        /// <summary>The raw resource id of a path android.resource://pkg/id, or 0.</summary>
        static int RawId(string path)
        {
            const string scheme = "android.resource://";
            int id;
            return path != null && path.StartsWith(scheme) && int.TryParse(path.Substring(path.LastIndexOf('/') + 1), out id) ? id : 0;
        }

        /// <summary>A resource path as a person would read it: android.resource://pkg/id as raw/name.</summary>
        internal static string SourceName(string path)
        {
            var name = AppResources.Of(Device.App).NameOf("raw", RawId(path));
            return name != null ? "raw/" + name : path;
        }

        /// <summary>Whether a path opens: a raw resource's only when the app holds its file, as in Create.</summary>
        internal static bool Opens(Context context, string path)
        {
            var id = RawId(path);
            if (id == 0)
                return true;
            var name = context.AppResources.NameOf("raw", id);
            if (name == null)
                return false;
            using (var file = context.AppResources.OpenResource("raw", name))
                return file != null;
        }

        public interface IOnPreparedListener
        {
            void OnPrepared(MediaPlayer mp);
        }
    }
}
