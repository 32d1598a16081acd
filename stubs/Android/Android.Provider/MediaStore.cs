// Stand-in for the Android platform: android.provider.MediaStore, and the device's camera app. A
// capture intent gets a blank JPEG written to the file its ExtraOutput names, then the result Ok.
using System.IO;
using Android.App;
using Android.Content;
using SkiaSharp;
using StandIn;

namespace Android.Provider
{
    [Hooks]
    public static class MediaStore
    {
        public static readonly string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public static readonly string ExtraOutput = "output";

        static readonly bool camera = Device.AddIntentHandler(TakePicture, ActionImageCapture);

        static bool TakePicture(Intent intent, Activity from, int requestCode)
        {
            if (intent.Action != ActionImageCapture)
                return false;
            var output = intent.Extras == null ? null : intent.Extras.GetParcelable(ExtraOutput) as Android.Net.Uri;
            Device.Cover();
            Loop.Post(() =>
            {
                var result = Result.Canceled;
                var text = output == null ? null : output.ToString();
                if (text != null && text.StartsWith("file://"))
                {
                    var path = text.Substring(7);
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    using (var picture = new SKBitmap(640, 480))
                    using (var file = File.Create(path))
                    {
                        picture.Erase(SKColors.White);
                        picture.Encode(file, SKEncodedImageFormat.Jpeg, 90);
                    }
                    Device.Report("camera: photo taken, " + path);
                    result = Result.Ok;
                }
                else
                    Device.Report("camera: no file to write the photo to");
                if (from != null && requestCode >= 0)
                    from.DeliverResult(requestCode, result, null);
                Device.Uncover();
            });
            return true;
        }
    }

    public static class Settings
    {
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
    }
}
