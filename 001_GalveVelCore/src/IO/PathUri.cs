namespace GalveVel.Core.IO
{
	#region Using Statements

	using System;

	#endregion

	public class PathUri : FileUri
    {
        #region Constructor

        public PathUri(String uri)
            : base(PathUri.StripFileName(uri))
        {
        }

		public PathUri(String path, StorageLocation location)
			: this(string.Concat(location.ToString().ToLower(), "://", path))
		{
		}

        #endregion

        #region Private Methods

        static String StripFileName(String uri)
        {
            String extension = System.IO.Path.GetExtension(uri);
            if (String.IsNullOrWhiteSpace(extension))
                return uri;

            String filename = System.IO.Path.GetFileName(uri);
            // Replace removes every occurrence of the name in the string, not only the last
            // segment.
            if (!String.IsNullOrWhiteSpace(filename))
                uri = uri.Replace(filename, String.Empty);

            return uri;
        }

        #endregion
    }
}
