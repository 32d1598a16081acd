// Stand-in for MvvmCross's CrossCore IoC (Cirrious.CrossCore.Mvx): services registered by interface, as
// singletons (given, made by a factory on first use, or constructed on first use) or as types made anew
// on each Resolve; a constructor's parameters are resolved from the container.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Cirrious.CrossCore
{
    public static class Mvx
    {
        private static readonly object _lock = new object();
        private static readonly Dictionary<Type, Func<object>> _resolvers = new Dictionary<Type, Func<object>>();

        public static bool CanResolve<T>() where T : class
        {
            lock (_lock)
                return _resolvers.ContainsKey(typeof(T));
        }

        public static bool TryResolve<T>(out T resolved) where T : class
        {
            resolved = CanResolve<T>() ? Resolve<T>() : null;
            return resolved != null;
        }

        public static T Resolve<T>() where T : class
        {
            return (T)Resolve(typeof(T));
        }

        public static object Resolve(Type type)
        {
            Func<object> resolver;
            lock (_lock)
            {
                if (!_resolvers.TryGetValue(type, out resolver))
                    throw new InvalidOperationException("Failed to resolve type " + type.FullName);
            }
            return resolver();
        }

        public static void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class
        {
            Register(typeof(TInterface), () => instance);
        }

        public static void RegisterSingleton<TInterface>(Func<TInterface> constructor) where TInterface : class
        {
            RegisterSingleton(typeof(TInterface), () => constructor());
        }

        public static void RegisterSingleton(Type interfaceType, Func<object> constructor)
        {
            var instance = new Lazy<object>(constructor, LazyThreadSafetyMode.ExecutionAndPublication);
            Register(interfaceType, () => instance.Value);
        }

        public static void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            RegisterSingleton(typeof(TInterface), () => IocConstruct(typeof(TType)));
        }

        public static void RegisterType<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            Register(typeof(TInterface), () => IocConstruct(typeof(TType)));
        }

        /// <summary>
        /// Builds the type through its public constructor with the most parameters, each resolved here.
        /// </summary>
        public static object IocConstruct(Type type)
        {
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            return constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
        }

        private static void Register(Type interfaceType, Func<object> resolver)
        {
            lock (_lock)
                _resolvers[interfaceType] = resolver;
        }
    }
}
