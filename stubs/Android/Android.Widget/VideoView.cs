// Stand-in for the Android platform: android.widget.VideoView. Setting a video prepares it on the
// UI thread, calls the prepared listener, then plays it if Start was asked for. A raw resource that
// the app does not hold can't be opened: the view shows Android's error dialog instead.
using Android.App;
using Android.Content;
using Android.Media;
using Android.Util;
using StandIn;

namespace Android.Widget
{
    public class VideoView : Android.Views.View
    {
        string source;
        MediaPlayer player;
        MediaPlayer.IOnPreparedListener prepared;
        bool playWanted;
        int opened;

        public VideoView(Context context) : base(context)
        {
        }

        public VideoView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public bool IsPlaying
        {
            get { return player != null && player.IsPlaying; }
        }

        public void SetOnPreparedListener(MediaPlayer.IOnPreparedListener l)
        {
            prepared = l;
        }

        public void SetVideoPath(string path)
        {
            source = MediaPlayer.SourceName(path);
            player = null;
            var opening = ++opened;
            Loop.Post(() =>
            {
                if (opening != opened)
                    return;
                if (!MediaPlayer.Opens(Context, path))
                {
                    Device.Report("video can't play: " + source);
                    new AlertDialog.Builder(Context).SetMessage("Can't play this video.").SetPositiveButton("OK", null).SetCancelable(false).Show();
                    return;
                }
                var mp = player = new MediaPlayer("video", source);
                if (prepared != null)
                    prepared.OnPrepared(mp);
                if (playWanted)
                    mp.Start();
            });
        }

        public void SetVideoURI(Android.Net.Uri uri)
        {
            SetVideoPath(uri.ToString());
        }

        public void Start()
        {
            playWanted = true;
            if (player != null && !player.IsPlaying)
                player.Start();
        }

        protected internal override string DescribeState()
        {
            return IsPlaying ? "(playing " + player.Source + (player.Looping ? ", looping)" : ")") : null;
        }
    }
}
