// Stands in for Android.Net.Uri.FromFile (the part of Uri that needs the Java.IO stand-in:
// Java.IO.File and its AbsolutePath).
namespace Android.Net
{
    public partial class Uri
    {
        public static Uri FromFile(Java.IO.File file)
        {
            return new Uri("file://" + file.AbsolutePath);
        }
    }
}
