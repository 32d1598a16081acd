// Part of the Android stand-in: an app's resources as aapt would give them. Ids come from the
// app's own generated Resource class; the files (layouts, values, menus, raw, assets) are embedded
// in the app's assembly under Resources/ and Assets/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace StandIn
{
    public class AppResources
    {
        public static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        static readonly Dictionary<Assembly, AppResources> all = new Dictionary<Assembly, AppResources>();

        public readonly Assembly Assembly;
        readonly Dictionary<string, Dictionary<string, int>> ids = new Dictionary<string, Dictionary<string, int>>(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, XElement> values;

        AppResources(Assembly assembly)
        {
            Assembly = assembly;
            var resource = assembly.GetTypes().FirstOrDefault(t => t.Name == "Resource" && !t.IsNested && t.GetNestedTypes().Length > 0);
            if (resource == null)
                return;
            foreach (var kind in resource.GetNestedTypes())
            {
                var names = new Dictionary<string, int>();
                foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    names[field.Name] = (int)field.GetValue(null);
                ids[kind.Name] = names;
            }
        }

        /// <summary>The resources of the app that holds this type's assembly; the running app's when that assembly has none.</summary>
        public static AppResources Of(Assembly assembly)
        {
            lock (all)
            {
                AppResources resources;
                if (!all.TryGetValue(assembly, out resources))
                    all[assembly] = resources = new AppResources(assembly);
                if (resources.ids.Count == 0 && Device.App != null && assembly != Device.App)
                    return Of(Device.App);
                return resources;
            }
        }

        /// <summary>The id of a name of a kind (id, layout, string, raw...), or 0.</summary>
        public int IdOf(string kind, string name)
        {
            Dictionary<string, int> names;
            int id;
            return ids.TryGetValue(kind, out names) && names.TryGetValue(name, out id) ? id : 0;
        }

        /// <summary>
        /// A platform id that a layout names ("@android:id/list"), through Android.Resource.Id; the
        /// device then knows the view by "android:list".
        /// </summary>
        internal int PlatformId(string name)
        {
            var field = typeof(Android.Resource.Id).GetField(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            if (field == null)
                return 0;
            var id = (int)field.GetValue(null);
            lock (ids)
            {
                Dictionary<string, int> names;
                if (!ids.TryGetValue("id", out names))
                    ids["id"] = names = new Dictionary<string, int>();
                names["android:" + name] = id;
            }
            return id;
        }

        /// <summary>The name of an id of a kind, or null.</summary>
        public string NameOf(string kind, int id)
        {
            Dictionary<string, int> names;
            return ids.TryGetValue(kind, out names) ? names.FirstOrDefault(p => p.Value == id).Key : null;
        }

        public string NameOf(string kind, int id, bool required)
        {
            var name = NameOf(kind, id);
            if (name == null && required)
                throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x") + " is no " + kind + " of " + Assembly.GetName().Name);
            return name;
        }

        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Stream, string> opened = new System.Runtime.CompilerServices.ConditionalWeakTable<Stream, string>();

        /// <summary>An embedded file (path as in the project: Resources/layout/Main.axml, Assets/x.mp3), or null.</summary>
        public Stream Open(string path)
        {
            var name = Assembly.GetManifestResourceNames().FirstOrDefault(n => string.Equals(n.Replace('\\', '/'), path, StringComparison.OrdinalIgnoreCase));
            if (name == null)
                return null;
            var stream = Assembly.GetManifestResourceStream(name);
            opened.AddOrUpdate(stream, path);
            return stream;
        }

        /// <summary>The path of a file that Open gave, or null.</summary>
        internal static string PathOf(Stream stream)
        {
            string path;
            return opened.TryGetValue(stream, out path) ? path : null;
        }

        /// <summary>The file of a resource of a folder (layout, menu, raw, drawable...) by its name, whatever its extension.</summary>
        public Stream OpenResource(string folder, string name)
        {
            var prefix = "Resources/" + folder + "/" + name + ".";
            var file = Assembly.GetManifestResourceNames().FirstOrDefault(n => n.Replace('\\', '/').StartsWith(prefix, StringComparison.OrdinalIgnoreCase));
            return file == null ? null : Assembly.GetManifestResourceStream(file);
        }

        public XElement Xml(string folder, int id)
        {
            var name = NameOf(folder, id, true);
            using (var stream = OpenResource(folder, name))
            {
                if (stream == null)
                    throw new Android.Content.Res.Resources.NotFoundException("Resources/" + folder + "/" + name + " is not in " + Assembly.GetName().Name);
                return XDocument.Load(stream).Root;
            }
        }

        /// <summary>The element of a value (string, string-array...) in Resources/values/*.xml.</summary>
        public XElement Value(string name)
        {
            if (values == null)
            {
                values = new Dictionary<string, XElement>();
                foreach (var file in Assembly.GetManifestResourceNames().Where(n => n.Replace('\\', '/').StartsWith("Resources/values/", StringComparison.OrdinalIgnoreCase)))
                    using (var stream = Assembly.GetManifestResourceStream(file))
                        foreach (var e in XDocument.Load(stream).Root.Elements())
                            values[(string)e.Attribute("name")] = e;
            }
            XElement value;
            return values.TryGetValue(name, out value) ? value : null;
        }

        public string GetString(int id)
        {
            var value = Value(NameOf("string", id, true));
            if (value == null)
                throw new Android.Content.Res.Resources.NotFoundException("string " + NameOf("string", id) + " is not in Resources/values");
            return Unescape(value.Value);
        }

        /// <summary>A text as a layout gives it: "@string/name" looked up, anything else as it stands.</summary>
        public string Text(string text)
        {
            if (text != null && text.StartsWith("@string/"))
                return GetString(IdOf("string", text.Substring(8)));
            return text;
        }

        static string Unescape(string text)
        {
            text = text.Trim();
            if (text.Length > 1 && text[0] == '"' && text[text.Length - 1] == '"')
                text = text.Substring(1, text.Length - 2);
            return text.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"");
        }
    }
}
