/*
 * Holds the image, scale, colours and caption of one swipe entry; the image is looked up through
 * the current game resources when the item is built.
 */
using GalveVel.Core.Render;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Core.UI
{
    public class SwipeItem
    {
        #region Constructors (2)

        public SwipeItem(string image, Vector2 scale, string text, string font, float fontScale, Color fontColor)
        {
            Image = GameContext.Current.Resources.GetXTexture(image, null);
            ImageScale = scale;
            ImageColor = Color.White;
            Text = text;
            Font = font;
            FontScale = fontScale;
            FontColor = fontColor;
        }

        /// <summary>
        /// Shorter form with no font name, a font scale of 1 and white text.
        /// </summary>
        public SwipeItem(string image, Vector2 scale, string text)
            : this(image, scale, text, null, 1, Color.White)
        {
        }

        #endregion Constructors

        #region Properties (7)

        public XTexture2D Image { get; set; }
        public Vector2 ImageScale { get; set; }
        public Color ImageColor { get; set; }
        public string Text { get; set; }
        public string Font { get; set; }
        public float FontScale { get; set; }
        public Color FontColor { get; set; }
        #endregion Properties
    }
}
