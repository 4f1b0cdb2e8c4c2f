// Stands in for Android.Content.Context: the app's access to its package, assets, files, stored
// preferences and system services. Its folders lie under the user's ~/.local/share/GalveVel (or the
// folder named by GALVEVEL_HOME), so what the game keeps there survives a restart.
using System;
using System.IO;
using System.Reflection;

using Android.Content.PM;
using Android.Content.Res;

namespace Android.Content
{
    public enum FileCreationMode
    {
        Private = 0,
        Append = 32768,
    }

    public abstract partial class Context
    {
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";

        private static readonly object _prefsLock = new object();
        private static readonly System.Collections.Generic.Dictionary<string, SharedPreferences> _prefs =
            new System.Collections.Generic.Dictionary<string, SharedPreferences>();

        /// <summary>Folder that holds this app's private data (files, shared_prefs).</summary>
        internal static string DataRoot
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("GALVEVEL_HOME");
                if (string.IsNullOrEmpty(root))
                    root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "GalveVel");
                return root;
            }
        }

        public virtual Context ApplicationContext
        {
            get { return Android.App.Application.Context; }
        }

        public virtual string PackageName
        {
            get
            {
                Assembly app = Assembly.GetEntryAssembly();
                return app != null ? app.GetName().Name : "GalveVel";
            }
        }

        public virtual PackageManager PackageManager
        {
            get { return new PackageManager(this); }
        }

        public virtual AssetManager Assets
        {
            get { return AssetManager.Default; }
        }

        public virtual Java.IO.File FilesDir
        {
            get { return new Java.IO.File(EnsureFolder(Path.Combine(DataRoot, "files"))); }
        }

        /// <summary>The app's folder on shared storage; the type argument (e.g. pictures) is a subfolder.</summary>
        public virtual Java.IO.File GetExternalFilesDir(string type)
        {
            string folder = Path.Combine(DataRoot, "external", "files");
            if (!string.IsNullOrEmpty(type))
                folder = Path.Combine(folder, type);
            return new Java.IO.File(EnsureFolder(folder));
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            lock (_prefsLock)
            {
                SharedPreferences prefs;
                string file = Path.Combine(DataRoot, "shared_prefs", name + ".xml");
                if (!_prefs.TryGetValue(file, out prefs))
                {
                    prefs = new SharedPreferences(file);
                    _prefs.Add(file, prefs);
                }
                return prefs;
            }
        }

        /// <summary>Connectivity answers from the machine's network interfaces; other services are absent (null).</summary>
        public virtual object GetSystemService(string name)
        {
            switch (name)
            {
                case ConnectivityService:
                    return new Android.Net.ConnectivityManager();
                case InputMethodService:
                    return new Android.Views.InputMethods.InputMethodManager();
                default:
                    return null;
            }
        }

        /// <summary>
        /// No other app is installed here: the intent is kept as the last one started, and what
        /// Android would open is written to the console.
        /// </summary>
        public virtual void StartActivity(Intent intent)
        {
            LastStartedIntent = intent;
            Console.WriteLine("[StartActivity] " + intent);
        }

        /// <summary>The intent of the last StartActivity call (no other app runs here to take it).</summary>
        public static Intent LastStartedIntent { get; private set; }

        private static string EnsureFolder(string folder)
        {
            Directory.CreateDirectory(folder);
            return folder;
        }
    }

    public class ContextWrapper : Context
    {
    }
}
