// Stands in for Android.Util.Log: Android's system log. Messages go to the standard error stream.
namespace Android.Util
{
    public static class Log
    {
        public static int Debug(string tag, string message)
        {
            System.Console.Error.WriteLine("D/" + tag + ": " + message);
            return 0;
        }
    }
}
