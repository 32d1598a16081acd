// Stand-in for the Android platform: android.media.AudioManager, the stand-in device's volumes.
using System.Collections.Generic;

namespace Android.Media
{
    public enum Stream
    {
        VoiceCall = 0,
        System = 1,
        Ring = 2,
        Music = 3,
        Alarm = 4,
        Notification = 5,
    }

    public enum VolumeNotificationFlags
    {
        ShowUi = 1,
        PlaySound = 4,
    }

    public class AudioManager : Java.Lang.Object
    {
        internal static readonly AudioManager Service = new AudioManager();
        readonly Dictionary<Stream, int> volumes = new Dictionary<Stream, int>();

        AudioManager()
        {
        }

        public int GetStreamVolume(Stream streamType)
        {
            int volume;
            return volumes.TryGetValue(streamType, out volume) ? volume : 10;
        }

        public void SetStreamVolume(Stream streamType, int index, VolumeNotificationFlags flags)
        {
            volumes[streamType] = index;
        }
    }
}
