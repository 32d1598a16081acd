// Stand-in for the Android platform: android.content.Intent, naming the activity to start or the
// action to ask of another app, with its extras.
using System;
using Android.OS;

namespace Android.Content
{
    public partial class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";

        Bundle extras;

        public Intent()
        {
        }

        public Intent(Context packageContext, Type type)
        {
            ActivityType = type;
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        /// <summary>The activity this intent starts, or null when it asks for an action.</summary>
        internal Type ActivityType { get; private set; }

        public string Action { get; set; }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Android.Net.Uri Data { get; set; }

        public Bundle Extras
        {
            get { return extras; }
        }

        /// <summary>The intent a chooser lets the person pick an app for, and the chooser's title.</summary>
        internal Intent ChooserTarget { get; private set; }

        internal string ChooserTitle { get; private set; }

        public static Intent CreateChooser(Intent target, string title)
        {
            return new Intent(ActionChooser) { ChooserTarget = target, ChooserTitle = title };
        }

        public Intent SetClass(Context packageContext, Type type)
        {
            ActivityType = type;
            return this;
        }

        Bundle Put()
        {
            return extras ?? (extras = new Bundle());
        }

        public Intent PutExtra(string name, string value)
        {
            Put().PutString(name, value);
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            Put().PutInt(name, value);
            return this;
        }

        public Intent PutExtra(string name, bool value)
        {
            Put().PutBoolean(name, value);
            return this;
        }

        public Intent PutExtra(string name, IParcelable value)
        {
            Put().PutParcelable(name, value);
            return this;
        }

        public Intent PutExtras(Bundle extras)
        {
            Put().PutAll(extras);
            return this;
        }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }

        public string GetStringExtra(string name)
        {
            return extras == null ? null : extras.GetString(name);
        }

        public int GetIntExtra(string name, int defaultValue)
        {
            return extras == null ? defaultValue : extras.GetInt(name, defaultValue);
        }

        public bool GetBooleanExtra(string name, bool defaultValue)
        {
            return extras == null ? defaultValue : extras.GetBoolean(name, defaultValue);
        }
    }
}
