/*
 * Converts between the game UI's relative values and Android pixel values, and gives native
 * controls the activity and the root ViewGroup they attach views to. Each ToNative form runs
 * GameUI.ToAbsolute and then divides by the content scale factor. Each ToRelative form multiplies
 * by that factor and then runs GameUI.ToRelative, so the two undo each other as far as GameUI's
 * own pair does. It also converts XNA colors and copies an XTexture2D's pixel bytes into an
 * Android bitmap.
 */
using System.Drawing;

using Android.App;
using Android.Views;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using GalveVel.Core.UI;
using GalveVel.Core.Render;

namespace GalveVel.Core.UI
{
    using View = Android.Views.View;

    public static class NativeUI
    {
        #region Private members

        /// <summary>
        /// Set to 1 in the static constructor and assigned nowhere else in this class, so native
        /// values equal GameUI's absolute values.
        /// </summary>
        private static float _contentScaleFactor;
        private static Activity _activity;
        private static ViewGroup _rootView;

        /// <summary>
        /// Runs on the first use of NativeUI, so the game, its activity and its View service must
        /// exist by then. If the service lookup gives null, reading Parent throws, and the type
        /// stays unusable for the rest of the process.
        /// </summary>
        static NativeUI()
        {
            _activity = Game.Activity;
            // The root is the parent of the game's own view, so native views added to it sit
            // beside the game view in the same ViewGroup.
            _rootView = ((GameContext.Current.Game.Services.GetService(typeof(View))) as View).Parent as ViewGroup;

            _contentScaleFactor = 1;
        }
        #endregion

        #region Public interface

        public static DisplayOrientation DisplayOrientation
        {
            get { return GameContext.Current.DisplayOrientation; }
        }

        public static Activity Activity
        {
            get { return _activity; }
        }

        public static ViewGroup RootView
        {
            get { return _rootView; }
        }

        #region Conversion methods

        public static float ToNative(float value)
        {
            // With the factor at 1, ToNative(v) is exactly GameUI.ToAbsolute(v), and ToRelative
            // passes its input straight to GameUI.ToRelative.
            return GameUI.ToAbsolute(value) / _contentScaleFactor;
        }

        public static PointF ToNative(float x, float y)
        {
            return new PointF(GameUI.ToAbsolute(x) / _contentScaleFactor, GameUI.ToAbsolute(y) / _contentScaleFactor);
        }

        public static PointF ToNative(Microsoft.Xna.Framework.Vector2 vector)
        {
            return ToNative(vector.X, vector.Y);
        }

        public static System.Drawing.SizeF ToNative(GalveVel.Core.UI.SizeF size)
        {
            return new System.Drawing.SizeF(GameUI.ToAbsolute(size.Width) / _contentScaleFactor, GameUI.ToAbsolute(size.Height) / _contentScaleFactor);
        }

        public static System.Drawing.RectangleF ToNative(float x, float y, float width, float height)
        {
            return new System.Drawing.RectangleF(GameUI.ToAbsolute(x) / _contentScaleFactor, GameUI.ToAbsolute(y) / _contentScaleFactor, GameUI.ToAbsolute(width) / _contentScaleFactor, GameUI.ToAbsolute(height) / _contentScaleFactor);
        }

        public static System.Drawing.RectangleF ToNative(GalveVel.Core.UI.RectangleF rectangle)
        {
            return ToNative(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
        }

        public static float ToRelative(float value)
        {
            return GameUI.ToRelative(value * _contentScaleFactor);
        }

        public static Microsoft.Xna.Framework.Vector2 ToRelative(float x, float y)
        {
            return new Microsoft.Xna.Framework.Vector2(GameUI.ToRelative(x * _contentScaleFactor), GameUI.ToRelative(y * _contentScaleFactor));
        }

        public static Microsoft.Xna.Framework.Vector2 ToRelative(PointF point)
        {
            return ToRelative(point.X, point.Y);
        }

        public static GalveVel.Core.UI.SizeF ToRelative(System.Drawing.SizeF size)
        {
            return new GalveVel.Core.UI.SizeF(GameUI.ToRelative(size.Width * _contentScaleFactor), GameUI.ToRelative(size.Height * _contentScaleFactor));
        }

        public static GalveVel.Core.UI.RectangleF ToRelative(System.Drawing.RectangleF rectangle)
        {
            return ToRelative(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
        }

        public static GalveVel.Core.UI.RectangleF ToRelative(float x, float y, float width, float height)
        {
            return new GalveVel.Core.UI.RectangleF(GameUI.ToRelative(x * _contentScaleFactor), GameUI.ToRelative(y * _contentScaleFactor), GameUI.ToRelative(width * _contentScaleFactor), GameUI.ToRelative(height * _contentScaleFactor));
        }
        #endregion

        public static Android.Graphics.Color ToNative(Microsoft.Xna.Framework.Color color)
        {
            // Both sides use 0–255 channels in red, green, blue, alpha order, so the values copy
            // over unchanged.
            return new Android.Graphics.Color(color.R, color.G, color.B, color.A);
        }

        public static object GetNativeImageFromXTexture2D(XTexture2D xtexture)
        {
            // A null texture gives null instead of an empty bitmap.
            if (xtexture == null)
                return null;

            int width = xtexture.Width;
            int height = xtexture.Height;

            const int pixelRepresentation = 8;

            const int bitsPerPixel = 32;
            const int bytesPerPixel = bitsPerPixel / pixelRepresentation;
            const int bitsPerComponent = bitsPerPixel / 4;

            // CopyPixelsFromBuffer copies raw bytes without conversion into the ARGB_8888 bitmap,
            // 4 bytes per pixel. ImageData must already use that layout and hold at least width ×
            // height × 4 bytes: a 64 × 32 texture needs 8192. Android throws if the buffer is too
            // small.
            byte[] data = xtexture.ImageData;

            var androidBitmap = Android.Graphics.Bitmap.CreateBitmap(width, height, Android.Graphics.Bitmap.Config.Argb8888);
            var buffer = Java.Nio.ByteBuffer.Wrap(data);
            androidBitmap.CopyPixelsFromBuffer(buffer);

            return androidBitmap;
        }
        #endregion
    }
}
