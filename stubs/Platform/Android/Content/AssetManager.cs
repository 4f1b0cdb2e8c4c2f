// Stands in for Android.Content.Res.AssetManager: the files shipped inside the app. Here they are
// the files next to the program (its Content folder, Globals.xml, fonts...).
using System;
using System.IO;

namespace Android.Content.Res
{
    public class AssetManager
    {
        internal static readonly AssetManager Default = new AssetManager(AppContext.BaseDirectory);

        private readonly string _root;

        internal AssetManager(string root)
        {
            _root = root;
        }

        /// <summary>Throws FileNotFoundException (an IOException, as Java's) when the asset is missing.</summary>
        public Stream Open(string fileName)
        {
            return File.OpenRead(Path.Combine(_root, fileName));
        }
    }
}
