// Stand-in for Xamarin.Android's Mono.Android.Export: [Export] names a method that Java code (a web
// view's JavaScript interface, through the `js` command) calls by that name.
using System;

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
