// Part of the Android stand-in: marks a stand-in class whose static fields add runner commands,
// screen overlays or intent handlers to the device (Device.AddCommand, AddOverlay,
// AddIntentHandler), or register stand-in Java classes (JavaClass.Register). The device runs such
// classes' static initializers when an app starts, for every stand-in assembly the app uses; JNIEnv
// runs them when a library asks for a class not yet registered.
using System;

namespace StandIn
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class HooksAttribute : Attribute
    {
    }
}
