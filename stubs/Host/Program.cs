// Stand-in for Android's part of the start: Android creates the activity marked MainLauncher and
// calls its create step. This host does that and nothing more.
using System;
using System.Linq;
using System.Reflection;

namespace GalveVel.Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Assembly app = Assembly.Load("GalveVelKids");
            Type launcher = app.GetTypes().FirstOrDefault(IsMainLauncher);
            if (launcher == null)
            {
                Console.Error.WriteLine("No activity marked MainLauncher is in the build yet.");
                return 1;
            }
            object activity = Activator.CreateInstance(launcher);
            MethodInfo onCreate = launcher.GetMethod("OnCreate", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            onCreate.Invoke(activity, new object[] { null });
            return 0;
        }

        private static bool IsMainLauncher(Type type)
        {
            var activity = type.GetCustomAttribute<Android.App.ActivityAttribute>(false);
            return activity != null && activity.MainLauncher;
        }
    }
}
