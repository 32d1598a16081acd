// Part of the Android stand-in: the Java side of a managed class that Java calls (the callable wrapper
// the build makes for it, e.g. a binding's listener implementor). Its methods are those of the bound
// interfaces the class implements: each runs the connector that the interface method's [Register]
// names, whose native callback finds the managed object by its handle, as Java reaches managed code.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace StandIn
{
    internal static class CallableWrappers
    {
        static readonly Dictionary<Type, JavaClass> made = new Dictionary<Type, JavaClass>();

        internal static JavaClass Of(Type type)
        {
            lock (made)
            {
                if (made.TryGetValue(type, out JavaClass javaClass))
                    return javaClass;
                javaClass = new JavaClass(type.GetCustomAttribute<RegisterAttribute>(false)?.Name ?? type.FullName.Replace('.', '/'))
                    .Constructor("()V", args => new object());
                foreach (Type bound in type.GetInterfaces())
                {
                    var register = bound.GetCustomAttribute<RegisterAttribute>(false);
                    if (register == null)
                        continue;
                    javaClass.Supertypes.Add(register.Name);
                    foreach (MethodInfo method in bound.GetMethods())
                    {
                        var member = method.GetCustomAttribute<RegisterAttribute>(false);
                        if (!string.IsNullOrEmpty(member?.Connector))
                            javaClass.Method(member.Name, member.Signature, Connect(member.Connector));
                    }
                }
                made[type] = javaClass;
                return javaClass;
            }
        }

        /// <summary>"GetFooHandler:Namespace.Type/Nested, Assembly": that type's handler gives the native callback.</summary>
        static Func<object, object[], object> Connect(string connector)
        {
            Delegate callback = null;
            return (self, args) =>
            {
                if (callback == null)
                {
                    string[] parts = connector.Split(':', 2);
                    Type type = Type.GetType(parts[1].Replace('/', '+'), true);
                    callback = (Delegate)type.GetMethod(parts[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
                }
                ParameterInfo[] parameters = callback.Method.GetParameters();
                var native = new object[args.Length + 2];
                native[0] = IntPtr.Zero;
                native[1] = JNIEnv.HandleOf(self);
                for (int i = 0; i < args.Length; i++)
                    native[i + 2] = parameters[i + 2].ParameterType == typeof(IntPtr) ? JNIEnv.HandleOf(args[i]) : args[i];
                try
                {
                    return callback.DynamicInvoke(native);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    throw;
                }
            };
        }
    }
}
