// Stand-in for MvvmCross's Android platform: the app's setup, found in the app's assembly and run
// when its first MvvmCross activity is created (again after each start of the app), and the SQLite
// plugin's Android part, which keeps the databases in the app's data folder.
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Binding.Bindings.Target.Construction;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.Droid.Platform
{
    public abstract class MvxAndroidSetup
    {
        private static Context _initializedFor;

        protected MvxAndroidSetup(Context applicationContext)
        {
            ApplicationContext = applicationContext;
        }

        public Context ApplicationContext { get; private set; }

        /// <summary>
        /// The presenter and the UI-thread dispatcher first, then the bootstrap actions (plugins), the
        /// app and its initialisation, then the binding factories.
        /// </summary>
        public virtual void Initialize()
        {
            MvxViews.Assembly = GetType().Assembly;
            var dispatcher = new MvxAndroidViewDispatcher(CreateViewPresenter());
            Mvx.RegisterSingleton<IMvxViewDispatcher>(dispatcher);
            Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(dispatcher);
            foreach (var type in GetType().Assembly.GetTypes().Where(t => typeof(IMvxBootstrapAction).IsAssignableFrom(t) && !t.IsAbstract))
                ((IMvxBootstrapAction)Activator.CreateInstance(type)).Run();
            var app = CreateApp();
            Mvx.RegisterSingleton<IMvxApplication>(app);
            app.Initialize();
            FillTargetFactories(new MvxTargetBindingFactoryRegistry());
        }

        protected abstract IMvxApplication CreateApp();

        protected virtual IMvxAndroidViewPresenter CreateViewPresenter()
        {
            return new MvxAndroidViewPresenter();
        }

        protected virtual void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
        }

        /// <summary>
        /// Runs the setup of the activity's app, once for each start of the app (each new
        /// application context).
        /// </summary>
        internal static void EnsureInitialized(Activity activity)
        {
            var context = Application.Context;
            if (_initializedFor == context)
                return;
            _initializedFor = context;
            var type = activity.GetType().Assembly.GetTypes().FirstOrDefault(t => typeof(MvxAndroidSetup).IsAssignableFrom(t) && !t.IsAbstract);
            if (type == null)
                throw new InvalidOperationException("no MvxAndroidSetup in " + activity.GetType().Assembly.GetName().Name);
            ((MvxAndroidSetup)Activator.CreateInstance(type, context)).Initialize();
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.Sqlite.Droid
{
    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            Mvx.RegisterSingleton<ISQLiteConnectionFactory>(new MvxSQLiteConnectionFactory(StandIn.Device.DataDir));
        }
    }
}

namespace Cirrious.CrossCore.Droid
{
    // The app imports these namespaces without naming a type of them.
    class Imported
    {
    }
}

namespace Cirrious.CrossCore.Droid.Platform
{
    class Imported
    {
    }
}
