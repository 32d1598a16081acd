// Part of the Android stand-in: a class on the Java side, written in C# by the stand-in of the
// library it belongs to and registered here, so that a binding's JNI calls reach it. JNIEnv finds
// the class by its JNI name ("com/example/Foo") and its members by name and JNI signature.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace StandIn
{
    public class JavaClass
    {
        /// <summary>Members by name + signature; each gets the object (null for a static member) and the arguments.</summary>
        internal readonly Dictionary<string, Func<object, object[], object>> Members = new Dictionary<string, Func<object, object[], object>>();

        /// <summary>The JNI names of the interfaces the class implements.</summary>
        internal readonly HashSet<string> Supertypes = new HashSet<string>();

        public JavaClass(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>Makes the class known to JNIEnv.FindClass.</summary>
        public JavaClass Register()
        {
            JNIEnv.Register(this);
            return this;
        }

        /// <summary>A constructor: makes the Java-side object from the arguments.</summary>
        public JavaClass Constructor(string signature, Func<object[], object> create)
        {
            Members["<init>" + signature] = (self, args) => create(args);
            return this;
        }

        public JavaClass Method(string name, string signature, Func<object, object[], object> body)
        {
            Members[name + signature] = body;
            return this;
        }

        public JavaClass StaticMethod(string name, string signature, Func<object[], object> body)
        {
            Members[name + signature] = (self, args) => body(args);
            return this;
        }

        public JavaClass StaticField(string name, string signature, object value)
        {
            Members[name + signature] = (self, args) => value;
            return this;
        }

        /// <summary>A Java-side call: runs the method of the class a Java-side object belongs to (as a listener is called back).</summary>
        public static object Call(object javaObject, string name, string signature, params object[] args)
        {
            return JNIEnv.ClassOf(JNIEnv.HandleOf(javaObject)).Members[name + signature](javaObject, args);
        }

        /// <summary>The managed object that stands for a Java-side object (for calling back into the app).</summary>
        public static T Managed<T>(object javaObject) where T : class, IJavaObject
        {
            return JNIEnv.GetObject<T>(JNIEnv.HandleOf(javaObject));
        }
    }
}
