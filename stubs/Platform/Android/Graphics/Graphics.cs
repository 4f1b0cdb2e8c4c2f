// Stands in for Android.Graphics: colours, typefaces and bitmaps (pixels kept in memory).
using System;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b, int a)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public byte R { get; private set; }
        public byte G { get; private set; }
        public byte B { get; private set; }
        public byte A { get; private set; }

        public static Color Transparent
        {
            get { return new Color(0, 0, 0, 0); }
        }
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3,
    }

    /// <summary>A font: the default one, or a font file among the app's assets.</summary>
    public class Typeface
    {
        private static readonly Typeface _default = new Typeface(null);

        private Typeface(string assetPath)
        {
            AssetPath = assetPath;
        }

        public static Typeface Default
        {
            get { return _default; }
        }

        internal string AssetPath { get; private set; }

        /// <summary>The font file is only named here: text is drawn with the game's font of that name (a missing one is no error).</summary>
        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path)
        {
            // The asset manager is not used and no file is read; Android loads the font from mgr.
            return new Typeface(path);
        }
    }

    public partial class Bitmap
    {
        /// <summary>
        /// Android's Config has more values, such as RgbaF16, that are missing here.
        /// </summary>
        public enum Config
        {
            Alpha8 = 1,
            Rgb565 = 3,
            Argb4444 = 4,
            Argb8888 = 5,
        }

        private readonly byte[] _pixels;

        private Bitmap(int width, int height, Config config)
        {
            Width = width;
            Height = height;
            BitmapConfig = config;
            _pixels = new byte[width * height * BytesPerPixel(config)];
        }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public Config BitmapConfig { get; private set; }

        internal byte[] Pixels
        {
            get { return _pixels; }
        }

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            if (width <= 0 || height <= 0)
                throw new ArgumentException("width and height must be > 0");
            return new Bitmap(width, height, config);
        }

        private static int BytesPerPixel(Config config)
        {
            switch (config)
            {
                case Config.Alpha8: return 1;
                case Config.Rgb565:
                case Config.Argb4444: return 2;
                default: return 4;
            }
        }
    }
}
