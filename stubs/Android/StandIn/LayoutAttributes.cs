// Part of the Android stand-in: a layout element's attributes, handed to the views it inflates.
using System.Xml.Linq;
using Android.Util;

namespace StandIn
{
    public class LayoutAttributes : Java.Lang.Object, IAttributeSet
    {
        public readonly XElement Element;
        public readonly AppResources Resources;

        public LayoutAttributes(XElement element, AppResources resources)
        {
            Element = element;
            Resources = resources;
        }

        public string GetAttributeValue(string namespaceUri, string name)
        {
            return (string)Element.Attribute(XName.Get(name, namespaceUri ?? ""));
        }

        /// <summary>An android: attribute as written.</summary>
        public string Get(string name)
        {
            return (string)Element.Attribute(AppResources.AndroidNs + name);
        }

        /// <summary>An android: attribute with a @string/ reference looked up.</summary>
        public string Text(string name)
        {
            return Resources.Text(Get(name));
        }

        /// <summary>The id of "@+id/name" or "@id/name", through the app's Resource.Id.</summary>
        public int Id
        {
            get
            {
                var id = Get("id");
                if (id == null)
                    return 0;
                var name = id.Substring(id.IndexOf('/') + 1);
                var value = id.StartsWith("@android:id/") ? Resources.PlatformId(name) : Resources.IdOf("id", name);
                if (value == 0)
                    throw new Android.Views.InflateException("Resource.Id has no " + name + " (" + Element.Name.LocalName + ")");
                return value;
            }
        }
    }
}
