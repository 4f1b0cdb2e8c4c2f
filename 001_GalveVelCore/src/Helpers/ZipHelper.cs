using System;
using System.Collections.Generic;
using System.IO;

using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

using GalveVel.Core.IO;

namespace GalveVel.Core.Helpers
{
	/// <summary>
	/// Provides set of properties and methods for zipping/unzipping stuff.
	/// </summary>
	public static class ZipHelper
	{
		#region Public Static Methods

		/// <summary>
		/// Extracts the specified Zip archive to a destination path.
		/// </summary>
		/// <param name="uri">The URI of the Zip archive to extract.</param>
		/// <param name="destination">The destination path where to extract the content.</param>
		/// <param name="progressUpdater">A callback to report the current percentage of work accomplished, or <c>null</c> if you're not interested to get notification. The value returned is read to check if we have to break the execution. Pass <c>-1</c> to report an error occurred during the process. </param>
		public static void ExtractArchive(FileUri uri, PathUri destination, Func<Int32, Boolean> progressUpdater)
		{
			// Any exception, including an entry rejected by GetEntryPath, ends the extraction and
			// is reported once as progressUpdater(-1), not rethrown.
			try
			{
				// We need to know how many entries are contained in the archive
				// so that we can calculate the percentage of work accomplished.
				Int32 totalEntries = ListContent(uri).Length;
				// The archive is read twice: once by ListContent to count file entries, then here
				// to stream them.
				using (Stream archiveStream = FileHelper.OpenFile(uri, FileMode.Open, FileAccess.Read))
				using (ZipInputStream zipInputStream = new ZipInputStream(archiveStream))
				{
					Boolean stopExtraction = false;
					Int32 extractedEntries = 0;
					if (!Directory.Exists(destination.AbsolutePath))
						Directory.CreateDirectory(destination.AbsolutePath);

					ZipEntry entry = null;
					stopExtraction = false;
					extractedEntries = 0;
					while ((entry = zipInputStream.GetNextEntry()) != null)
					{
						if (entry.IsDirectory)
						{
							string directoryName = entry.Name;
							// GetEntryPath throws for names resolving outside destination, which
							// aborts the remaining entries.
							string targetDirectory = GetEntryPath(destination.AbsolutePath, directoryName);
							if (!Directory.Exists(targetDirectory))
								Directory.CreateDirectory(targetDirectory);
						}
						else if (entry.IsFile)
						{
							string fileName = entry.Name;
							byte[] buffer = new byte[4096];
							string outputFilePath = GetEntryPath(destination.AbsolutePath, fileName);
							// Deleting first matters because OpenOrCreate does not truncate. An
							// older, longer file would otherwise keep its trailing bytes.
							if (File.Exists(outputFilePath))
								File.Delete(outputFilePath);

							using (Stream outputFileStream = new FileStream(outputFilePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Write))
							{
								long lastProcessed = 0;
								StreamUtils.Copy(zipInputStream, outputFileStream, buffer, (sender, e) =>
								{
									lastProcessed = e.Processed;

									if (progressUpdater != null)
									{
										// Reports the current entry as already done. For example,
										// extractedEntries 1 of 4 gives 100 * (2 / 4) = 50.
										Int32 progress = (Int32)(100f * ((Single)(extractedEntries + 1) / (Single)totalEntries));
										// A true return from progressUpdater means stop. Clearing
										// ContinueRunning ends StreamUtils.Copy early.
										e.ContinueRunning = !progressUpdater(progress);
										if (!e.ContinueRunning)
											stopExtraction = true;
									}
								}, TimeSpan.FromSeconds(1), null, fileName);
							}
						}

						// Checked before incrementing, so a cancelled entry is not counted.
						if (stopExtraction)
							break;

						extractedEntries++;
					}
				}
			}
			catch(Exception e)
			{
				if (progressUpdater != null)
					progressUpdater(-1);
			}
		}

		/// <summary>
		/// Creates a Zip archive from the specified folder.
		/// </summary>
		/// <param name="uri">The URI of the folder that must gets archived.</param>
		/// <param name="destination">The URI of the Zip archive that must be created.</param>
		/// <param name="compressionLevel">Compression level of the Zip archive.</param>
		/// <param name="progressUpdater">A callback to report the current percentage of work accomplished, or <c>null</c> if you're not interested to get notification. The value returned is read to check if we have to break the execution. Pass <c>-1</c> to report an error occurred during the process.</param>
		public static void CreateArchive(PathUri uri, FileUri destination, Int32 compressionLevel, Func<Int32, Boolean> progressUpdater)
		{
			try
			{
				// CreateNew fails if destination already exists, which is reported as
				// progressUpdater(-1).
				using (Stream outputStream = FileHelper.OpenFile(destination, FileMode.CreateNew, FileAccess.Write))
				using (ZipOutputStream zipStream = new ZipOutputStream(outputStream))
				{

					// SharpZipLib levels run from 0 (store only) to 9 (best compression).
					zipStream.SetLevel(compressionLevel);

					// For example, folder "/data/app" gives folderOffset 10, so
					// "/data/app/a/b.txt" becomes entry "a/b.txt".
					string folder = uri.AbsolutePath;

					// This is used to strip the folder path from the entry names.
					int folderOffset = folder.Length + (folder.EndsWith("/") ? 0 : 1);

					// We need to know how many files we should compress because
					// we want to calculate the percentage of work accomplished.
					string[] files = Directory.GetFiles(uri.AbsolutePath, "*", SearchOption.AllDirectories);
					// Counts files in all subfolders, matching the per-file increments made by
					// CompressFolder.
					int totalEntries = 0;

					if (files != null)
						totalEntries = files.Length;

					// Iterates recursively all folders included in the folder provided 
					// to compress them all.

					int compressedEntries = 0;
					bool stopArchiving = false;

					CompressFolder(folder, zipStream, folderOffset, totalEntries, ref compressedEntries, ref stopArchiving, progressUpdater);

					zipStream.IsStreamOwner = true; // Makes the Close also Close the underlying stream
					zipStream.Close();
				}
			}
			catch (Exception e)
			{
				if (progressUpdater != null)
					progressUpdater(-1);
			}
		}

		/// <summary>
		/// Copies a file contained within an archive to a new file.
		/// </summary>
		/// <param name="uri">The archive file URI.</param>
		/// <param name="fileName">The name of the file to extract.</param>
		/// <param name="destination">The destination file URI.</param>
		public static void CopyFile(FileUri uri, String fileName, FileUri destination)
		{
			// OpenFile returns a fully buffered MemoryStream, so the archive is already closed
			// before destination is touched.
			using (Stream archiveStream = OpenFile(uri, fileName))
			{
				// Checks if we have another file with the same path, if so
				// we have to delete it before copying the new one.

				if (FileHelper.FileExists(destination))
					FileHelper.DeleteFile(destination);

				using (Stream outputStream = FileHelper.OpenFile(destination, FileMode.Create, FileAccess.Write))
				{
					archiveStream.CopyTo(outputStream);
				}
			}
		}

		/// <summary>
		/// Returns the list of file paths contained in the archive.
		/// </summary>
		/// <param name="uri">The URI of the archive.</param>
		/// <returns>The list of file paths contained in the archive.</returns>
		public static String[] ListContent(FileUri uri)
		{
			FileHelper.FileExists(uri);
			using (Stream s = FileHelper.OpenFile(uri, FileMode.Open, FileAccess.Read))
			using (ZipInputStream zipInputStream = new ZipInputStream(s))
			{
				List<string> files = new List<String>();

				// Iterates all entries contained in the archive and adds them to the list
				ZipEntry entry = zipInputStream.GetNextEntry();
				while (entry != null)
				{
					// Directory entries are skipped, so the result holds file names only.
					if (entry.IsFile)
						files.Add(entry.Name);
					entry = zipInputStream.GetNextEntry();
				}

				return files.ToArray();
			}
		}

		/// <summary>
		/// Opens a file contained into an archive without uncompress it.
		/// </summary>
		/// <param name="uri">The URI of the Zip archive.</param>
		/// <param name="fileName">The full file name of the file we want to open.</param>
		/// <returns>A memory stream that represents the file stream requested.</returns>
		public static Stream OpenFile(FileUri uri, String fileName)
		{
			using (Stream archiveStream = FileHelper.OpenFile(uri, FileMode.Open, FileAccess.Read))
			using (ZipFile zipFile = new ZipFile(archiveStream))
			{
				var entry = zipFile.GetEntry(fileName);

				if (entry == null)
					throw new InvalidOperationException(String.Format("Unable to extract file '{0}'. Not found in Zip.", fileName));

				using (Stream inputStream = zipFile.GetInputStream(entry))
				{
					// The entry is copied into memory so the returned stream stays readable after
					// the ZipFile and archive stream are disposed. The caller owns it.
					MemoryStream memoryStream = new MemoryStream();

					inputStream.CopyTo(memoryStream);
					
					memoryStream.Flush();
					// Rewound so the caller reads from the first byte.
					memoryStream.Position = 0;
					
					return memoryStream;
				}
			}
		}

		#endregion

		#region Private Static Methods

		// Resolves the path of an archive entry under the given folder, making sure it does not leave it
		private static String GetEntryPath(String baseFolder, String entryName)
		{
			string basePath = Path.GetFullPath(baseFolder);
			string separator = Path.DirectorySeparatorChar.ToString();
			// The trailing separator keeps the prefix test from accepting a sibling such as
			// "/dest2" when the base is "/dest".
			string basePathWithSeparator = basePath.EndsWith(separator) ? basePath : basePath + separator;
			string fullPath = Path.GetFullPath(Path.Combine(basePathWithSeparator, entryName));

			// The second test accepts an entry that resolves to the base folder itself, such as
			// "./".
			if (!fullPath.StartsWith(basePathWithSeparator, StringComparison.Ordinal)
				&& !String.Equals(fullPath + separator, basePathWithSeparator, StringComparison.Ordinal))
				throw new InvalidOperationException(String.Format("Unable to extract entry '{0}'. It is outside the destination folder.", entryName));

			return fullPath;
		}

		// Recursively creates archive of directories and its content
		private static void CompressFolder(String path, ZipOutputStream zipStream, Int32 folderOffset, Int32 totalEntries, ref Int32 compressedEntries, ref Boolean stopArchiving, Func<Int32, Boolean> progressUpdater)
		{
			string[] files = Directory.GetFiles(path);

			foreach (string filename in files)
			{
				FileInfo fi = new FileInfo(filename);
				// This relies on GetFiles returning paths that start with the root folder string
				// used to compute folderOffset. CleanName then normalises the result into a
				// relative zip name.
				string entryName = filename.Substring(folderOffset);
				entryName = ZipEntry.CleanName(entryName);

				ZipEntry entry = new ZipEntry(entryName);
				entry.DateTime = fi.LastWriteTime;
				entry.Size = fi.Length;

				zipStream.PutNextEntry(entry);

				byte[] buffer = new byte[4096];
				using (FileStream fs = File.OpenRead(filename))
				{
					long lastProcessed = 0;

					// ref parameters cannot be captured by a lambda, so local copies are used and
					// written back after the copy.
					Int32 l_compressedEntries = compressedEntries;
					Boolean l_stopArchiving = stopArchiving;
					StreamUtils.Copy(fs, zipStream, buffer, (sender, e) =>
					{
						lastProcessed = e.Processed;
						
						if (progressUpdater != null)
						{
							// For example, with 3 files already compressed out of 10, progress
							// reports 100 * (4 / 10) = 40.
							Int32 progress = (Int32)(100f * ((Single)(l_compressedEntries + 1) / (Single)totalEntries));
							e.ContinueRunning = !progressUpdater(progress);
							if (!e.ContinueRunning)
								l_stopArchiving = true;
						}
					}, TimeSpan.FromSeconds(1), null, filename);

					compressedEntries = l_compressedEntries;
					stopArchiving = l_stopArchiving;
				}

				if (stopArchiving)
					break;

				compressedEntries++;
				zipStream.CloseEntry();
			}

			// Subfolders are processed after this folder's files. A stop raised at any depth
			// returns through every level via the ref flag.
			if (stopArchiving)
				return;

			string[] folders = Directory.GetDirectories(path);
			foreach (string folder in folders)
			{
				CompressFolder(folder, zipStream, folderOffset, totalEntries, ref compressedEntries, ref stopArchiving, progressUpdater);
				if (stopArchiving)
					return;
			}
		}
		#endregion
	}
}
