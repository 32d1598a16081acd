// Stand-in for the Android platform: android.webkit.WebView, its settings and client. The stand-in
// renders no page: it keeps what it was given to show.
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public class WebView : View
    {
        string data;

        public WebView(Context context) : base(context)
        {
        }

        public WebView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public void LoadData(string data, string mimeType, string encoding)
        {
            this.data = data;
        }

        protected internal override string DescribeState()
        {
            return data == null ? null : "(page of " + data.Length + " characters)";
        }
    }

    public class WebSettings : Java.Lang.Object
    {
        public enum PluginState
        {
            On = 0,
            OnDemand = 1,
            Off = 2,
        }

        internal WebSettings()
        {
        }

        public bool JavaScriptEnabled { get; set; }

        public bool PluginsEnabled { get; set; }

        public void SetPluginState(PluginState state)
        {
        }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            return false;
        }
    }
}
