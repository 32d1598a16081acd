// Stand-in for MvvmCross's CrossCore: the creatable-types registration, the trace, the main-thread
// dispatcher a platform registers, and the plugin bootstrap.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cirrious.CrossCore.IoC
{
    public class ServiceTypeAndImplementationTypePair
    {
        public ServiceTypeAndImplementationTypePair(List<Type> serviceTypes, Type implementationType)
        {
            ServiceTypes = serviceTypes;
            ImplementationType = implementationType;
        }

        public List<Type> ServiceTypes { get; private set; }
        public Type ImplementationType { get; private set; }
    }

    public static class MvxTypeExtensions
    {
        public static IEnumerable<Type> EndingWith(this IEnumerable<Type> types, string endingWith)
        {
            return types.Where(t => t.Name.EndsWith(endingWith, StringComparison.Ordinal));
        }

        public static IEnumerable<ServiceTypeAndImplementationTypePair> AsInterfaces(this IEnumerable<Type> types)
        {
            return types.Select(t => new ServiceTypeAndImplementationTypePair(t.GetInterfaces().ToList(), t));
        }

        /// <summary>
        /// One instance per implementation, made on first use, serves all of its interfaces.
        /// </summary>
        public static void RegisterAsLazySingleton(this IEnumerable<ServiceTypeAndImplementationTypePair> pairs)
        {
            foreach (var pair in pairs)
            {
                var implementation = pair.ImplementationType;
                var instance = new Lazy<object>(() => Mvx.IocConstruct(implementation));
                foreach (var serviceType in pair.ServiceTypes)
                    Mvx.RegisterSingleton(serviceType, () => instance.Value);
            }
        }
    }
}

namespace Cirrious.CrossCore.Platform
{
    public enum MvxTraceLevel
    {
        Diagnostic,
        Warning,
        Error
    }

    /// <summary>
    /// Writes to System.Diagnostics.Trace, where Android's wrote to the device log.
    /// </summary>
    public static class MvxTrace
    {
        public static void TaggedTrace(MvxTraceLevel level, string tag, string message, params object[] args)
        {
            System.Diagnostics.Trace.WriteLine(args == null || args.Length == 0 ? message : string.Format(message, args), level + " " + tag);
        }
    }
}

namespace Cirrious.CrossCore.Core
{
    public interface IMvxMainThreadDispatcher
    {
        bool RequestMainThreadAction(Action action);
    }

    internal static class MainThread
    {
        /// <summary>
        /// Through the dispatcher the platform registered, else at once on this thread.
        /// </summary>
        public static void Run(Action action)
        {
            IMvxMainThreadDispatcher dispatcher;
            if (Mvx.TryResolve(out dispatcher))
                dispatcher.RequestMainThreadAction(action);
            else
                action();
        }
    }
}

namespace Cirrious.CrossCore.Plugins
{
    public interface IMvxPlugin
    {
        void Load();
    }

    public interface IMvxBootstrapAction
    {
        void Run();
    }

    /// <summary>
    /// Run by the setup at start: loads the platform's part of the plugin that TLoader names.
    /// </summary>
    public class MvxLoaderPluginBootstrapAction<TLoader, TPlugin> : IMvxBootstrapAction where TPlugin : IMvxPlugin, new()
    {
        public virtual void Run()
        {
            new TPlugin().Load();
        }
    }
}

namespace Cirrious.CrossCore.IoC
{
    /// <summary>Fills a made object's properties from the container; the app only names it for the linker.</summary>
    public class MvxPropertyInjector
    {
    }
}
