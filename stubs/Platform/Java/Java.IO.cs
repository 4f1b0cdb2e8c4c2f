// Stands in for java.io.File as Xamarin.Android binds it: a path name; Android.Net.Uri.FromFile
// reads it back.
using System;
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/File", DoNotGenerateAcw=true)]
	public class File : Java.Lang.Object
	{
		readonly string path;

		public File (string pathname)
		{
			if (pathname == null)
				throw new ArgumentNullException ("pathname");
			path = pathname;
		}

		public string Path {
			get { return path; }
		}

		public string AbsolutePath {
			get { return System.IO.Path.GetFullPath (path); }
		}
	}
}
