// Part of the Android stand-in: marks a stand-in class whose static fields add runner commands,
// screen overlays or intent handlers to the device (Device.AddCommand, AddOverlay,
// AddIntentHandler). The device runs such classes' static initializers when an app starts, for
// every stand-in assembly the app uses.
using System;

namespace StandIn
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class HooksAttribute : Attribute
    {
    }
}
