// Stands in for the part of Android's window that shows native views over the game's surface and
// gives them their touches: every frame it draws the visible native views laid beside the game's
// view (their backgrounds and images) above the game, and a click or tap that ends on an image
// button presses it. Text is not drawn (there is no font renderer for native text here).
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Android.Views;
using Android.Widget;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace Microsoft.Xna.Framework
{
    internal sealed class NativeViewLayer : DrawableGameComponent
    {
        private readonly ViewGroup _root;
        private readonly View _gameView;
        private readonly ConditionalWeakTable<Android.Graphics.Bitmap, Texture2D> _textures = new ConditionalWeakTable<Android.Graphics.Bitmap, Texture2D>();
        private SpriteBatch _batch;
        private Texture2D _pixel;
        private ButtonState _lastMouse = ButtonState.Released;

        public NativeViewLayer(Game game, ViewGroup root, View gameView)
            : base(game)
        {
            _root = root;
            _gameView = gameView;
            DrawOrder = int.MaxValue;
            UpdateOrder = int.MaxValue;
        }

        public override void Update(GameTime gameTime)
        {
            Vector2? release = null;

            MouseState mouse = Mouse.GetState();
            if (_lastMouse == ButtonState.Pressed && mouse.LeftButton == ButtonState.Released)
                release = new Vector2(mouse.X, mouse.Y);
            _lastMouse = mouse.LeftButton;

            foreach (TouchLocation touch in TouchPanel.GetState())
            {
                if (touch.State == TouchLocationState.Released)
                    release = touch.Position;
            }

            if (release.HasValue)
            {
                ImageButton button = HitButton(release.Value);
                if (button != null)
                    button.PerformClick();
            }
        }

        public override void Draw(GameTime gameTime)
        {
            var views = new List<KeyValuePair<View, Rectangle>>();
            Collect(_root, Point.Zero, ScreenSize(), views);
            if (views.Count == 0)
                return;

            if (_batch == null)
            {
                _batch = new SpriteBatch(GraphicsDevice);
                _pixel = new Texture2D(GraphicsDevice, 1, 1);
                _pixel.SetData(new[] { Color.White });
            }

            // Game textures hold premultiplied alpha, so native colours are premultiplied to match.
            _batch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            foreach (KeyValuePair<View, Rectangle> entry in views)
            {
                Android.Graphics.Color background = entry.Key.BackgroundColor;
                if (background.A > 0)
                    _batch.Draw(_pixel, entry.Value, new Color(background.R, background.G, background.B) * (background.A / 255f));

                var image = entry.Key as ImageView;
                if (image != null && image.ImageBitmap != null)
                    _batch.Draw(TextureOf(image.ImageBitmap), entry.Value, Color.White);
            }
            _batch.End();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _batch != null)
            {
                _batch.Dispose();
                _pixel.Dispose();
            }
            base.Dispose(disposing);
        }

        private Point ScreenSize()
        {
            Viewport viewport = GraphicsDevice.Viewport;
            return new Point(viewport.Width, viewport.Height);
        }

        /// <summary>Lists the visible views below parent, parents before children, with their screen rectangles.</summary>
        private void Collect(ViewGroup parent, Point origin, Point parentSize, List<KeyValuePair<View, Rectangle>> views)
        {
            for (int i = 0; i < parent.ChildCount; i++)
            {
                View child = parent.GetChildAt(i);
                if (child == _gameView || child.Visibility != ViewStates.Visible)
                    continue;

                var bounds = new Rectangle(
                    origin.X + (int)child.GetX(),
                    origin.Y + (int)child.GetY(),
                    Dimension(child.LayoutParameters != null ? child.LayoutParameters.Width : -2, child.MeasuredWidth, parentSize.X),
                    Dimension(child.LayoutParameters != null ? child.LayoutParameters.Height : -2, child.MeasuredHeight, parentSize.Y));
                views.Add(new KeyValuePair<View, Rectangle>(child, bounds));

                var group = child as ViewGroup;
                if (group != null)
                    Collect(group, bounds.Location, bounds.Size, views);
            }
        }

        private static int Dimension(int requested, int measured, int parent)
        {
            if (requested >= 0)
                return requested;
            return requested == ViewGroup.LayoutParams.MatchParent ? parent : measured;
        }

        /// <summary>The topmost enabled image button under the point, if any.</summary>
        private ImageButton HitButton(Vector2 point)
        {
            var views = new List<KeyValuePair<View, Rectangle>>();
            Collect(_root, Point.Zero, ScreenSize(), views);
            for (int i = views.Count - 1; i >= 0; i--)
            {
                var button = views[i].Key as ImageButton;
                if (button != null && button.Enabled && views[i].Value.Contains(point))
                    return button;
            }
            return null;
        }

        private Texture2D TextureOf(Android.Graphics.Bitmap bitmap)
        {
            Texture2D texture;
            if (!_textures.TryGetValue(bitmap, out texture))
            {
                texture = new Texture2D(GraphicsDevice, bitmap.Width, bitmap.Height);
                if (bitmap.Pixels.Length == bitmap.Width * bitmap.Height * 4)
                    texture.SetData(bitmap.Pixels);
                _textures.Add(bitmap, texture);
            }
            return texture;
        }
    }
}
