// Stands in for Android.Content.Res.AssetManager: the files shipped inside the app. Here they are
// the files next to the program (its Content folder, Globals.xml, fonts...), opened as streams
// or as file descriptors (AssetFileDescriptor) for media.
using System;
using System.IO;

namespace Android.Content.Res
{
    public class AssetFileDescriptor : IDisposable
    {
        internal AssetFileDescriptor(string file, long length)
        {
            FilePath = file;
            Length = length;
        }

        internal string FilePath { get; private set; }

        public long StartOffset
        {
            get { return 0; }
        }

        public long Length { get; private set; }

        public void Close()
        {
        }

        public void Dispose()
        {
            Close();
        }
    }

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

        /// <summary>The asset as a file segment (for media players); throws FileNotFoundException when missing.</summary>
        public AssetFileDescriptor OpenFd(string fileName)
        {
            string file = Path.Combine(_root, fileName);
            if (!File.Exists(file))
                throw new FileNotFoundException("This file can not be opened as a file descriptor; it is probably compressed", fileName);
            return new AssetFileDescriptor(file, new FileInfo(file).Length);
        }
    }
}
