using System;
using System.IO;

using GalveVel.Core.IO;

namespace GalveVel.Core.Helpers
{
	/// <summary>
	/// Opens, checks and deletes the files that FileUri addresses point at.
	/// </summary>
	public static class FileHelper
	{
		/// <summary>
		/// Opens the file at the address. Files of the app package (bundle://) are read-only;
		/// writing into internal or external storage creates the missing folders first.
		/// </summary>
		public static Stream OpenFile(FileUri uri, FileMode mode, FileAccess access)
		{
			if ((access & FileAccess.Write) != 0)
			{
				if (uri.Location == StorageLocation.Bundle)
					throw new InvalidOperationException("Files in the app bundle are read-only.");

				String folder = Path.GetDirectoryName(uri.AbsolutePath);
				if (!String.IsNullOrEmpty(folder))
					Directory.CreateDirectory(folder);
			}

			return new FileStream(uri.AbsolutePath, mode, access);
		}

		public static Boolean FileExists(FileUri uri)
		{
			return File.Exists(uri.AbsolutePath);
		}

		public static void DeleteFile(FileUri uri)
		{
			File.Delete(uri.AbsolutePath);
		}
	}
}
