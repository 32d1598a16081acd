// Part of the Android stand-in: the stand-in device itself, which holds the running app and where
// its data is kept.
using System;
using System.IO;
using System.Reflection;

namespace StandIn
{
    public static class Device
    {
        static string dataRoot;

        /// <summary>Where every app's data folder lies: $ANDROID_DATA, else ~/.local/share/android-standin.</summary>
        public static string DataRoot
        {
            get
            {
                return dataRoot ?? (dataRoot = Environment.GetEnvironmentVariable("ANDROID_DATA")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "android-standin"));
            }
            set { dataRoot = value; }
        }

        /// <summary>The running app's package: the name of its assembly.</summary>
        public static string PackageName
        {
            get { return (Assembly.GetEntryAssembly() ?? typeof(Device).Assembly).GetName().Name; }
        }

        public static string DataDir
        {
            get { return Path.Combine(DataRoot, PackageName); }
        }
    }
}
