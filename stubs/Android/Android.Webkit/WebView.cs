// Stand-in for the Android platform: android.webkit.WebView and its settings. It draws no page and
// runs no script: the device shows the address loaded (a missing asset shows as not available).
// The page's side of a JavaScript interface is the device's command
//   js <Object>.<method>(<args>)      e.g. js ScriptService.setSoundEffect("false")
// which calls the [Export] method of that name of the object registered under that name, with the
// JavaScript literals given ("text", 12, true, false, null), on a bridge thread of its own as
// Android's JavaBridge does, and waits for it. An exception the method throws reaches the page as
// a JavaScript error: the device prints it and the app goes on.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Content;
using Android.Util;
using Android.Views;
using Java.Interop;
using StandIn;

namespace Android.Webkit
{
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

        public bool AllowFileAccessFromFileURLs { get; set; }

        public bool AllowUniversalAccessFromFileURLs { get; set; }
    }

    [Hooks]
    public class WebView : View
    {
        const string AssetUrl = "file:///android_asset/";
        static readonly bool command = Device.AddCommand("js", Js);
        readonly Dictionary<string, Java.Lang.Object> interfaces = new Dictionary<string, Java.Lang.Object>();
        bool notAvailable;

        public WebView(Context context) : base(context)
        {
        }

        public WebView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public string Url { get; private set; }

        public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName)
        {
            lock (interfaces)
                interfaces[interfaceName] = obj;
        }

        public void LoadUrl(string url)
        {
            Url = url;
            if (url.StartsWith(AssetUrl))
                using (var page = AppResources.Of(Context.AppAssembly).Open("Assets/" + url.Substring(AssetUrl.Length)))
                    notAvailable = page == null;
        }

        /// <summary>A page given as text: shown as its data: address.</summary>
        public void LoadData(string data, string mimeType, string encoding)
        {
            Url = "data:" + mimeType;
            notAvailable = false;
        }

        /// <summary>A page given as text under a base address (about:blank when none): shown as that address.</summary>
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Url = baseUrl ?? "about:blank";
            notAvailable = false;
        }

        protected internal override string DescribeState()
        {
            var height = LayoutParameters != null && LayoutParameters.Height >= 0 ? ", height " + LayoutParameters.Height + "px" : "";
            return Url == null ? null : "(" + (notAvailable ? "web page not available: " : "page ") + Url + height + ")";
        }

        /// <summary>The `js` command: a page's call of a JavaScript interface.</summary>
        static string Js(string[] words)
        {
            var call = string.Join(" ", words.Skip(1)).Trim();
            int dot = call.IndexOf('.'), open = call.IndexOf('(');
            if (dot < 1 || open < dot || !call.EndsWith(")"))
                throw new ArgumentException("usage: js <Object>.<method>(<args>)");
            var name = call.Substring(0, dot);
            var methodName = call.Substring(dot + 1, open - dot - 1).Trim();
            var args = Literals(call.Substring(open + 1, call.Length - open - 2));
            Java.Lang.Object target = null;
            Device.Run(() =>
            {
                var top = Device.Current;
                var views = top == null || top.ContentRoot == null ? new WebView[0] : top.ContentRoot.Flatten().OfType<WebView>().Where(v => v.IsShown && v.Settings.JavaScriptEnabled);
                foreach (var view in views)
                    lock (view.interfaces)
                        if (target == null)
                            view.interfaces.TryGetValue(name, out target);
            });
            if (target == null)
                throw new ArgumentException("Uncaught ReferenceError: " + name + " is not defined");
            var method = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.GetCustomAttribute<ExportAttribute>() != null && m.GetCustomAttribute<ExportAttribute>().Name == methodName && m.GetParameters().Length == args.Count);
            if (method == null)
                throw new ArgumentException("Uncaught TypeError: " + name + "." + methodName + " is not a function");
            var values = method.GetParameters().Select((p, i) => Coerce(args[i], p.ParameterType)).ToArray();
            object result = null;
            Exception error = null;
            var bridge = new Thread(() =>
            {
                try { result = method.Invoke(target, values); }
                catch (TargetInvocationException e) { error = e.InnerException; }
            }) { Name = "JavaBridge", IsBackground = true };
            bridge.Start();
            bridge.Join();
            if (error != null)
                throw new InvalidOperationException("Uncaught Error: Java exception was raised during method invocation: " + error.GetType().Name + ": " + error.Message, error);
            return method.ReturnType == typeof(void) ? null : (result == null ? "null" : result.ToString()) + Environment.NewLine;
        }

        /// <summary>A JavaScript value as the Java parameter type takes it: a string as text, any other value as JavaScript writes it.</summary>
        static object Coerce(object value, Type type)
        {
            if (type == typeof(Java.Lang.String) || type == typeof(string))
            {
                var text = value == null ? null : value is bool ? ((bool)value ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture);
                return text == null || type == typeof(string) ? (object)text : new Java.Lang.String(text);
            }
            return value == null ? (type.IsValueType ? Activator.CreateInstance(type) : null) : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>The arguments of a call: "text" or 'text', numbers, true, false, null.</summary>
        static List<object> Literals(string text)
        {
            var values = new List<object>();
            var i = 0;
            while (true)
            {
                while (i < text.Length && char.IsWhiteSpace(text[i]))
                    i++;
                if (i == text.Length)
                    return values;
                if (text[i] == '"' || text[i] == '\'')
                {
                    var quote = text[i++];
                    var value = new System.Text.StringBuilder();
                    for (; i < text.Length && text[i] != quote; i++)
                        value.Append(text[i] == '\\' && i + 1 < text.Length ? text[++i] : text[i]);
                    if (i++ == text.Length)
                        throw new ArgumentException("Uncaught SyntaxError: unterminated string");
                    values.Add(value.ToString());
                }
                else
                {
                    var end = text.IndexOf(',', i);
                    var word = (end < 0 ? text.Substring(i) : text.Substring(i, end - i)).Trim();
                    i = end < 0 ? text.Length : end;
                    double number;
                    if (word == "true" || word == "false")
                        values.Add(word == "true");
                    else if (word == "null" || word == "undefined")
                        values.Add(null);
                    else if (double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                        values.Add(number);
                    else
                        throw new ArgumentException("Uncaught SyntaxError: " + word + " is not a literal");
                }
                while (i < text.Length && char.IsWhiteSpace(text[i]))
                    i++;
                if (i == text.Length)
                    return values;
                if (text[i++] != ',')
                    throw new ArgumentException("Uncaught SyntaxError: missing , after argument");
            }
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
