// Stand-in for the Android platform: android.media.MediaPlayer. The stand-in device has no screen
// or speaker: what plays is reported (its resource, and whether it loops). A sound from a file
// descriptor (an app's silent placeholder asset) ends at once: its Completion follows on the UI thread.
using System;
using StandIn;

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        readonly string kind;
        string source;
        bool released;

        internal MediaPlayer(string kind, string source)
        {
            this.kind = kind;
            this.source = source;
        }

        public MediaPlayer() : this("sound", null)
        {
        }

        public event EventHandler Completion;

        public void SetDataSource(Java.IO.FileDescriptor fd, long offset, long length)
        {
            source = fd.Path;
        }

        public void Prepare()
        {
        }

        public void Release()
        {
            released = true;
            IsPlaying = false;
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
            if (kind == "sound" && !Looping)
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
