/*
 * Shows one exercise's name from the "name" extra and an embedded video page for the "clip" extra
 * in a WebView. The page is built locally by string formatting and loaded as HTML data.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Content.PM;

namespace norretia.sevenminuteworkout.android
{
    [Activity(Label = "Instruction Details")]
    public class InstructionDetailsActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            RequestedOrientation = ScreenOrientation.Portrait;

            SetContentView(Resource.Layout.InstructionDetails);

            var clip = Intent.GetStringExtra("clip");

            FindViewById<TextView>(Resource.Id.name).Text = Intent.GetStringExtra("name");

            // The braces are doubled because string.Format treats single braces as placeholders.
            // Only {0} is replaced, with the clip id.
            const string youtubeUrl = 
                @"<html>
             <head>
             <style type=""text/css"">
             iframe {{position:absolute;}}
             body {{background-color:#fff; margin:0;}}
             </style>
             </head>
             <body>
             <iframe width=""100%"" height=""100%"" src=""http://www.youtube.com/embed/{0}?fs=0"" frameborder=""0"" allowfullscreen></iframe>
             </body>
             </html>";

            WebView webView = FindViewById<WebView>(Resource.Id.instruction_video);
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.PluginsEnabled = true;
            webView.Settings.SetPluginState(WebSettings.PluginState.On);
            // If the clip extra is missing, string.Format inserts an empty string for the null
            // argument, which gives an embed URL with no clip id.
            webView.LoadDataWithBaseURL(null, string.Format(youtubeUrl, clip), "text/html", "utf-8", null);
        }

        protected override void OnStart ()
        {
            base.OnStart ();

        }

        protected override void OnStop()
        {
            base.OnStop();

        }
    }

    public class WebClient : WebViewClient
    {
        /// <summary>
        /// Returning false makes the WebView load every URL itself instead of passing it to another
        /// app.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            return false;
        }
    }
}
