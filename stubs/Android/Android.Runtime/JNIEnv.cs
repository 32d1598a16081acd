// Stand-in for the Android platform: the JNI calls that generated Java bindings make. The Java side
// is made of the stand-in Java classes that other stand-ins register (StandIn.JavaClass). A handle
// names a class, an object made by one of them, or a managed object handed to Java; a member ID
// names a member by name and signature, and a call runs the member the object's class holds.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using StandIn;

namespace Android.Runtime
{
    public static class JNIEnv
    {
        static readonly object gate = new object();
        static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass>();
        static readonly Dictionary<IntPtr, object> peers = new Dictionary<IntPtr, object>();
        static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr>(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<IntPtr, JavaClass> classOf = new Dictionary<IntPtr, JavaClass>();
        static readonly Dictionary<IntPtr, Java.Lang.Object> wrappers = new Dictionary<IntPtr, Java.Lang.Object>();
        static readonly List<string> members = new List<string> { null };
        static long next;

        internal static void Register(JavaClass javaClass)
        {
            lock (gate)
                classes[javaClass.Name] = javaClass;
        }

        /// <summary>The handle of a Java-side object, made on its first use.</summary>
        internal static IntPtr HandleOf(object peer, JavaClass javaClass = null)
        {
            if (peer == null)
                return IntPtr.Zero;
            lock (gate)
            {
                if (!handles.TryGetValue(peer, out IntPtr handle))
                {
                    handle = new IntPtr(++next);
                    handles[peer] = handle;
                    peers[handle] = peer;
                }
                if (javaClass != null)
                    classOf[handle] = javaClass;
                return handle;
            }
        }

        /// <summary>The Java-side object a handle names.</summary>
        internal static object Peer(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate)
            {
                if (peers.TryGetValue(handle, out object peer))
                    return peer;
            }
            throw new ArgumentException("JNI DETECTED ERROR: use of invalid jobject " + handle);
        }

        internal static void Wrap(IntPtr handle, Java.Lang.Object wrapper)
        {
            lock (gate)
                wrappers[handle] = wrapper;
        }

        /// <summary>The managed object for a handle: its wrapper, the managed object itself, or a new wrapper.</summary>
        internal static T GetObject<T>(IntPtr handle) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate)
            {
                if (wrappers.TryGetValue(handle, out Java.Lang.Object wrapper) && wrapper is T)
                    return (T)(object)wrapper;
            }
            if (Peer(handle) is T managed)
                return managed;
            ConstructorInfo ctor = typeof(T).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
            if (ctor == null)
                throw new InvalidCastException("No wrapper of type " + typeof(T) + " for handle " + handle);
            return (T)ctor.Invoke(new object[] { handle, JniHandleOwnership.DoNotTransfer });
        }

        public static IntPtr FindClass(string classname)
        {
            JavaClass javaClass;
            lock (gate)
                classes.TryGetValue(classname, out javaClass);
            if ((javaClass ??= Missing(classname)) == null)
                throw new Java.Lang.NoClassDefFoundError(classname);
            return HandleOf(javaClass);
        }

        /// <summary>
        /// A class not registered yet: the stand-ins register theirs from [Hooks] classes, which a library
        /// run with no device has not started; a managed class's own Java side is found by its [Register] name.
        /// </summary>
        static JavaClass Missing(string classname)
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a.GetReferencedAssemblies().Any(r => r.Name == typeof(JNIEnv).Assembly.GetName().Name)).ToList();
            foreach (var assembly in assemblies)
                Device.Hook(assembly);
            lock (gate)
            {
                if (classes.TryGetValue(classname, out JavaClass javaClass))
                    return javaClass;
            }
            Type type = assemblies.SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => t.GetCustomAttribute<RegisterAttribute>(false) is RegisterAttribute r && r.Name == classname && !r.DoNotGenerateAcw);
            return type == null ? null : CallableWrappers.Of(type).Register();
        }

        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass(classname);
            return cachedJniClassHandle;
        }

        /// <summary>The JNI name of a bound type, or of the nearest bound type a managed subclass extends.</summary>
        public static string GetJniName(Type type)
        {
            for (; type != null; type = type.BaseType)
            {
                var register = type.GetCustomAttribute<RegisterAttribute>(false);
                if (register != null)
                    return register.Name;
            }
            return "java/lang/Object";
        }

        static JavaClass Class(IntPtr jclass)
        {
            return Peer(jclass) as JavaClass ?? throw new ArgumentException("JNI DETECTED ERROR: not a class " + jclass);
        }

        static IntPtr MemberID(IntPtr jclass, string name, string sig, string error)
        {
            string key = name + sig;
            if (!Class(jclass).Members.ContainsKey(key))
                throw new Java.Lang.Throwable("java.lang." + error + ": " + Class(jclass).Name + "." + key);
            lock (gate)
            {
                int id = members.IndexOf(key);
                if (id < 0)
                {
                    id = members.Count;
                    members.Add(key);
                }
                return new IntPtr(id);
            }
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            return MemberID(kls, name, signature, "NoSuchMethodError");
        }

        public static IntPtr GetStaticMethodID(IntPtr jclass, string name, string sig)
        {
            return MemberID(jclass, name, sig, "NoSuchMethodError");
        }

        public static IntPtr GetStaticFieldID(IntPtr jclass, string name, string sig)
        {
            return MemberID(jclass, name, sig, "NoSuchFieldError");
        }

        static object[] Values(JValue[] args)
        {
            args = args ?? Array.Empty<JValue>();
            var values = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
                values[i] = args[i].Value;
            return values;
        }

        static string Key(IntPtr id)
        {
            lock (gate)
                return members[(int)id];
        }

        /// <summary>Runs a member of the class the object was made by; a static member gets no object.</summary>
        static object Invoke(JavaClass javaClass, object self, IntPtr id, JValue[] args)
        {
            return javaClass.Members[Key(id)](self, Values(args));
        }

        /// <summary>The class an object was made by; a managed object handed to Java has its callable wrapper.</summary>
        internal static JavaClass ClassOf(IntPtr jobject)
        {
            lock (gate)
            {
                if (classOf.TryGetValue(jobject, out JavaClass javaClass))
                    return javaClass;
            }
            if (Peer(jobject) is IJavaObject managed)
                return CallableWrappers.Of(managed.GetType());
            throw new ArgumentException("JNI DETECTED ERROR: no stand-in Java class for object " + jobject);
        }

        static object Invoke(IntPtr jobject, IntPtr jmethod, JValue[] args)
        {
            return Invoke(ClassOf(jobject), Peer(jobject), jmethod, args);
        }

        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            JavaClass javaClass = Class(jclass);
            return HandleOf(Invoke(javaClass, null, constructorId, constructorParameters), javaClass);
        }

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters)
        {
            IntPtr jclass = FindClass(GetJniName(type));
            return StartCreateInstance(jclass, GetMethodID(jclass, "<init>", jniCtorSignature), constructorParameters);
        }

        public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, params JValue[] constructorParameters)
        {
            IntPtr jclass = FindClass(jniClassName);
            return StartCreateInstance(jclass, GetMethodID(jclass, "<init>", jniCtorSignature), constructorParameters);
        }

        /// <summary>The object is made whole by StartCreateInstance: its constructor has run.</summary>
        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
        }

        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
        {
        }

        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
        {
            return (bool)Invoke(jobject, jmethod, parms);
        }

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
        {
            return (int)Invoke(jobject, jmethod, parms);
        }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
        {
            Invoke(jobject, jmethod, parms);
        }

        /// <summary>A non-virtual call runs the member of the given class, which the object was made by or extends.</summary>
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            return (bool)Invoke(Class(jclass), Peer(jobject), jmethod, parms);
        }

        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            return (int)Invoke(Class(jclass), Peer(jobject), jmethod, parms);
        }

        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            Invoke(Class(jclass), Peer(jobject), jmethod, parms);
        }

        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            return (bool)Invoke(Class(jclass), null, jmethod, parms);
        }

        /// <summary>An object the method makes, and no constructor made, is taken to be of the method's class.</summary>
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            JavaClass javaClass = Class(jclass);
            object value = Invoke(javaClass, null, jmethod, parms);
            if (value is IJavaObject managed)
                return managed.Handle;
            lock (gate)
                return value == null || handles.ContainsKey(value) ? HandleOf(value) : HandleOf(value, javaClass);
        }

        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID)
        {
            JavaClass javaClass = Class(jclass);
            object value = Invoke(javaClass, null, jfieldID, null);
            return value is IJavaObject managed ? managed.Handle : HandleOf(value);
        }

        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, IntPtr val)
        {
            object value = Peer(val);
            Class(jclass).Members[Key(jfieldID)] = (self, args) => value;
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return value == null ? IntPtr.Zero : value.Handle;
        }

        public static IntPtr GetObjectClass(IntPtr jobject)
        {
            return HandleOf(ClassOf(jobject));
        }

        public static bool IsInstanceOf(IntPtr jobject, IntPtr jclass)
        {
            JavaClass javaClass = ClassOf(jobject);
            return javaClass == Class(jclass) || javaClass.Supertypes.Contains(Class(jclass).Name);
        }

        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            return ClassOf(jobject).Name.Replace('/', '.');
        }

        /// <summary>References are not counted here: a handle stays valid while the stand-in runs.</summary>
        public static void DeleteLocalRef(IntPtr jobject)
        {
        }

        public static IntPtr NewGlobalRef(IntPtr jobject)
        {
            return jobject;
        }

        public static void DeleteGlobalRef(IntPtr jobject)
        {
        }
    }
}
