// Stand-in for the Android platform: android.content.IntentSender, whose sending can fail.
namespace Android.Content
{
    public class IntentSender : Java.Lang.Object
    {
        public class SendIntentException : Java.Lang.Throwable
        {
            public SendIntentException(string message) : base(message)
            {
            }
        }
    }
}
