// Stands in for Android.Content.PM: the package manager (this app's package info, other apps'
// launch intents) and the enums of the [Activity] attribute.
using System;
using System.Reflection;

namespace Android.Content.PM
{
    [Flags]
    public enum PackageInfoFlags
    {
        MetaData = 128,
    }

    [Flags]
    public enum ConfigChanges
    {
        Keyboard = 16,
        KeyboardHidden = 32,
        Orientation = 128,
        ScreenSize = 1024,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
        SensorLandscape = 6,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    public class PackageInfo
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
    }

    public class PackageManager
    {
        private readonly Context _context;

        internal PackageManager(Context context)
        {
            _context = context;
        }

        /// <summary>This app's version is the version of the program's entry assembly, e.g. "1.0.0".</summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            Assembly app = Assembly.GetEntryAssembly() ?? typeof(PackageManager).Assembly;
            Version version = app.GetName().Version ?? new Version(1, 0, 0);
            return new PackageInfo { PackageName = packageName, VersionName = version.ToString(3) };
        }

        /// <summary>No other app is installed here, so there is no launch intent (null).</summary>
        public Intent GetLaunchIntentForPackage(string packageName)
        {
            return null;
        }
    }
}
