// Stand-in for the Android platform: intents that hand something to another app (ACTION_SEND), and
// the chooser that lets the person pick the app. The stand-in device has no other apps: it prints the
// chooser with what would be sent.
using System;
using StandIn;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 1,
    }

    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException(string message) : base(message)
        {
        }
    }

    [Hooks]
    public partial class Intent
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraStream = "android.intent.extra.STREAM";

        static readonly bool choosing = Device.AddIntentHandler(ShowChooser);

        public string Type { get; private set; }

        public ActivityFlags Flags { get; private set; }

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        static bool ShowChooser(Intent intent, Android.App.Activity from, int requestCode)
        {
            if (intent.Action != ActionChooser)
                return false;
            var target = intent.ChooserTarget;
            var sent = target.Extras;
            Device.Report("chooser \"" + intent.ChooserTitle + "\": " + target.Action + " " + target.Type
                + (sent != null && sent.GetParcelable(ExtraStream) != null ? " " + sent.GetParcelable(ExtraStream) : "")
                + (sent != null && sent.GetString(ExtraText) != null ? "\n" + sent.GetString(ExtraText) : ""));
            return true;
        }
    }
}
