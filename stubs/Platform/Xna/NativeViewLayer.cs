// Stands in for the part of Android's window that shows native views over the game's surface and
// gives them their touches: every frame it draws the visible native views laid beside the game's
// view (their backgrounds and images) above the game, and a click or tap that ends on an image
// button presses it. A text view's text is drawn with the game's own font of its typeface's name
// (Content/Fonts), at its text size, in its colour and alignment.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Android.Views;
using Android.Widget;

using Microsoft.Xna.Framework.Content;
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
        private ContentManager _content;
        private readonly Dictionary<string, SpriteFont> _fonts = new Dictionary<string, SpriteFont>();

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

                var text = entry.Key as TextView;
                if (text != null && !string.IsNullOrEmpty(text.Text))
                    DrawText(text, entry.Value);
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
            if (disposing && _content != null)
                _content.Dispose();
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

        /// <summary>
        /// Draws the text at the view's text size (1.2 em a line, as it is measured), wrapped by words
        /// at the view's maximum width (within the screen) when it has more than one line, aligned
        /// by its gravity.
        /// </summary>
        private void DrawText(TextView view, Rectangle bounds)
        {
            SpriteFont font = FontOf(view.Typeface);
            float scale = view.TextSize * 1.2f / font.LineSpacing;
            float wrapWidth = Math.Max(bounds.Width, Math.Min(view.MaxWidth, ScreenSize().X));
            List<string> lines = view.WrapLines(line => font.MeasureString(line).X * scale, wrapWidth);

            int horizontal = (int)view.Gravity & 7, vertical = (int)view.Gravity & 0x70;
            float lineHeight = font.LineSpacing * scale;
            float y = bounds.Y + (vertical == (int)GravityFlags.CenterVertical ? (bounds.Height - lines.Count * lineHeight) / 2
                : vertical == (int)GravityFlags.Bottom ? bounds.Height - lines.Count * lineHeight : 0);
            Android.Graphics.Color c = view.CurrentTextColor;
            foreach (string line in lines)
            {
                float width = font.MeasureString(line).X * scale;
                float x = bounds.X + (horizontal == (int)GravityFlags.CenterHorizontal ? (bounds.Width - width) / 2
                    : horizontal == (int)GravityFlags.Right ? bounds.Width - width : 0);
                _batch.DrawString(font, line, new Vector2(x, y), new Color(c.R, c.G, c.B) * (c.A / 255f), 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
                y += lineHeight;
            }
        }

        /// <summary>The game's font named as the typeface's file (Fonts/default for the default typeface or a name it lacks).</summary>
        private SpriteFont FontOf(Android.Graphics.Typeface typeface)
        {
            string name = typeface.AssetPath == null ? "default" : System.IO.Path.GetFileNameWithoutExtension(typeface.AssetPath).ToLowerInvariant();
            SpriteFont font;
            if (!_fonts.TryGetValue(name, out font))
            {
                if (_content == null)
                    _content = new ContentManager(Game.Services, Game.Content.RootDirectory);
                try { font = _content.Load<SpriteFont>("Fonts/" + name); }
                catch (ContentLoadException) { font = FontOf(Android.Graphics.Typeface.Default); }
                _fonts[name] = font;
            }
            return font;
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
