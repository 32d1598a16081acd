// Stand-in for the Android platform: android.app.Application, created by the stand-in device when
// the app starts (the app's own [Application] class when it has one), and its process-wide Context.
using System;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    public class Application : Context
    {
        static Application current;

        public static Context Context
        {
            get { return current ?? (current = new Application()); }
        }

        public Application()
        {
        }

        /// <summary>The constructor an app's own Application subclass calls, as Xamarin creates it.</summary>
        protected Application(IntPtr javaReference, JniHandleOwnership transfer)
        {
        }

        public virtual void OnCreate()
        {
        }

        internal static void Start(Assembly app)
        {
            var type = app.GetTypes().FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && !t.IsAbstract) ?? typeof(Application);
            var ctor = type.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).OrderBy(c => c.GetParameters().Length).First();
            current = (Application)ctor.Invoke(ctor.GetParameters().Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray());
            current.OnCreate();
        }
    }
}
