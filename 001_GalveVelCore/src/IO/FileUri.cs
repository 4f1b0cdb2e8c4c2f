namespace GalveVel.Core.IO
{
	#region Using Statements

	using System;
	using System.IO;
	using Android.App;
	using Android.Net;

	#endregion

	public class FileUri
    {
        #region Members

        /// <summary>
        /// Holds the string as passed in, except that a lone "/" is stored as empty.
        /// </summary>
        protected String _uri;
        protected String _root;
        protected StorageLocation _location;
        protected String _absolutePath;
        protected String _relativePath;

        #endregion

        #region Constructor

        public FileUri(String uri)
        {
            this._uri = uri;
            // A bare "/" becomes empty so that the validity check below rejects it.
            this._uri = this._uri == "/" ? String.Empty : this._uri;

            if (String.IsNullOrWhiteSpace(this._uri) || !this._uri.Contains("://"))
                throw new InvalidOperationException(
                    "The URI you provide is invalid. Please provide an uri in this form 'location://relative/path/to/your/folder/or/file'");

            String[] locations = Enum.GetNames(typeof(StorageLocation));

            Boolean isValid = false;
            foreach (String location in locations)
            {
                this._root = (location + "://").ToLower();
                if (uri.StartsWith(this._root, StringComparison.InvariantCultureIgnoreCase))
                {
                    isValid = true;
                    this._location = (StorageLocation)Enum.Parse(typeof(StorageLocation), location);
                    break;
                }
            }

            if (!isValid)
                throw new InvalidOperationException("The URI you provide is invalid.");

            String relativepath = this._uri.Substring(this._root.Length, this._uri.Length - this._root.Length);
            switch (this._location)
            {
                case StorageLocation.Bundle:
                    // Bundle paths are resolved against the process working directory.
                    this._absolutePath = Path.Combine(Directory.GetCurrentDirectory(), relativepath);
                    this._relativePath = relativepath;
                    break;
                case StorageLocation.Internal:
                    this._absolutePath = Path.Combine(Application.Context.FilesDir.Path, relativepath);
                    this._relativePath = relativepath;
                    break;
                case StorageLocation.External:
                    // Passing null asks Android for the app's top-level external files folder.
                    this._absolutePath = Path.Combine(
                        Application.Context.GetExternalFilesDir(null).Path, relativepath);
                    this._relativePath = relativepath;
                    break;
            }
        }

        public FileUri(String path, StorageLocation location)
            : this((location + "://").ToLower() + path)
        {

        }

        #endregion

        #region Properties

        public String Uri
        {
            get { return this._uri; }
        }

        public String AbsolutePath
        {
            get { return this._absolutePath; }
        }

        public String RelativePath
        {
            get { return this._relativePath; }
        }

        public StorageLocation Location
        {
            get { return this._location; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Bundle maps to an asset URI, while Internal and External map to a file URI of the
        /// absolute path.
        /// </summary>
        public Android.Net.Uri ToUri()
        {
            switch (this.Location)
            {
                // AbsolutePath was built with Path.Combine and does not contain the scheme, so the
                // asset URI is built from the relative path here.
                case StorageLocation.Bundle:
                    return Android.Net.Uri.Parse(
                        "file:///android_asset/" + this.RelativePath);

                case StorageLocation.Internal:
                    return Android.Net.Uri.FromFile(new Java.IO.File(this.AbsolutePath));

                case StorageLocation.External:
                    return Android.Net.Uri.FromFile(new Java.IO.File(this.AbsolutePath));
            }

            // Reached only for a Location value other than the three handled above.
            throw new InvalidOperationException("Invalid FileUri type");
        }

        #endregion
    }
}
