// Stand-in for the Android platform: android.view.LayoutInflater. It reads a layout's XML from the
// app's assembly and builds its views by tag name, each given its attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Util;
using StandIn;

namespace Android.Views
{
    public class InflateException : Exception
    {
        public InflateException(string message) : base(message)
        {
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; private set; }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var resources = Context.AppResources;
            // The platform's own list rows (android.R.layout.*) are a single text view.
            var view = (resource >> 24) == 0x01
                ? new Android.Widget.TextView(Context) { Id = Android.Resource.Id.Text1 }
                : Create(resources.Xml("layout", resource), resources);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        View Create(XElement element, AppResources resources)
        {
            var attrs = new LayoutAttributes(element, resources);
            if (element.Name.LocalName == "include")
            {
                var layout = (string)element.Attribute("layout");
                var included = Create(resources.Xml("layout", resources.IdOf("layout", layout.Substring(layout.IndexOf('/') + 1))), resources);
                if (attrs.Id != 0)
                    included.Id = attrs.Id;
                return included;
            }
            if (element.Name.LocalName == "fragment")
                return Fragment(element, attrs, resources);
            var type = ViewType(element.Name.LocalName, resources);
            var withAttrs = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            var view = withAttrs != null
                ? (View)withAttrs.Invoke(new object[] { Context, attrs })
                : (View)Activator.CreateInstance(type, Context);
            if (withAttrs == null && attrs.Id != 0)
                view.Id = attrs.Id;
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Create(child, resources));
            return view;
        }

        /// <summary>A &lt;fragment&gt; element: the fragment of its class, made by its activity, gives the view.</summary>
        View Fragment(XElement element, LayoutAttributes attrs, AppResources resources)
        {
            var name = attrs.Get("name") ?? (string)element.Attribute("class");
            var type = resources.Assembly.GetType(name) ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
            var activity = Context as Android.Support.V4.App.FragmentActivity;
            if (type == null || activity == null)
                throw new InflateException("Binary XML file: Error inflating class fragment " + name);
            return Android.Support.V4.App.FragmentManager.FromLayout(activity, type, attrs.Id);
        }

        /// <summary>
        /// The view type of a tag: a plain name is an Android view (Button, LinearLayout...), a
        /// dotted one a view of a library or of the app itself.
        /// </summary>
        static Type ViewType(string tag, AppResources resources)
        {
            lock (types)
            {
                Type type;
                if (types.TryGetValue(tag, out type))
                    return type;
                var views = AppDomain.CurrentDomain.GetAssemblies()
                    .SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                    .Where(t => (t.IsPublic || t.IsNestedPublic) && typeof(View).IsAssignableFrom(t));
                type = tag.Contains('.')
                    ? views.FirstOrDefault(t => string.Equals(t.FullName.Replace('+', '.'), tag, StringComparison.OrdinalIgnoreCase))
                        ?? views.FirstOrDefault(t => t.Name == tag.Substring(tag.LastIndexOf('.') + 1) && t.Assembly == resources.Assembly)
                        // A library's Java name (com.google.android.gms.ads.AdView) ends as its binding's (Android.Gms.Ads.AdView).
                        ?? views.FirstOrDefault(t => t.Namespace != null && tag.EndsWith("." + t.Namespace.Substring(t.Namespace.LastIndexOf('.') + 1) + "." + t.Name, StringComparison.OrdinalIgnoreCase))
                    : views.FirstOrDefault(t => t.Name == tag && t.Namespace != null && t.Namespace.StartsWith("Android."));
                if (type == null)
                    throw new InflateException("Binary XML file: Error inflating class " + tag);
                return types[tag] = type;
            }
        }
    }
}
