using System;
using System.IO;
using System.Xml.Serialization;

namespace GalveVel.Core.Helpers
{
	/// <summary>
	/// Helper class to manage serializzation/deserialization
	/// operations over XML files.
	/// </summary>
	public static class XmlSerializationHelper
	{
		#region Public Static Methods

		/// <summary>
		/// Writes the given object instance to an XML file.
		/// </summary>
		/// <typeparam name="T">The object to write. It must be a reference type and implement the parameter-less constructor.</typeparam>
		/// <param name="filePath">The XML file path.</param>
		/// <param name="objectToWrite">The object instance to write to the XML file.</param>
		/// <param name="append">If true will append to <paramref name="filePath"/>, otheriwse any existing file content will be overwritten.</param>
		/// <returns><c>true</c> if object has been written successfully, <c>false</c> otherwise.</returns>
		public static Boolean WriteToXmlFile<T>(String filePath, T objectToWrite, Boolean append = false) where T : new()
		{
			// Any exception, including one from the serializer constructor or from opening the
			// file, makes this method return false instead of propagating.
			Boolean success = true;
			TextWriter writer = null;

			try
			{
				XmlSerializer serializer = new XmlSerializer(typeof(T));
				// With append true, a second XML document is written after the existing content.
				// With false, the file is truncated first.
				writer = new StreamWriter(filePath, append);
				serializer.Serialize(writer, objectToWrite);
			}
			catch (Exception e)
			{
				success = false;
			}
			finally
			{
				// writer is null only if the StreamWriter constructor threw. Otherwise it is
				// closed even after a failed Serialize.
				if(writer != null)
					writer.Close();
			}

			return success;
		}
		
		/// <summary>
		/// Reads an object instance from an XML file.
		/// </summary>
		/// <typeparam name="T">The object to read. It must be a reference type and implement the parameter-less constructor.</typeparam>
		/// <param name="filePath">The XML file path.</param>
		/// <returns>The object instance read from the XML file.</returns>
		public static T ReadFromXmlFile<T>(String filePath) where T : new()
		{
			TextReader reader = null;
			// Unlike WriteToXmlFile, exceptions here reach the caller. The finally only closes the
			// reader.
			try
			{
				XmlSerializer serializer = new XmlSerializer(typeof(T));
				reader = new StreamReader(filePath);
				return (T)serializer.Deserialize(reader);
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
		}

		#endregion
	}
}
