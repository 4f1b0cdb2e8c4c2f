#region Using Directives

using GalveVel.Core;

using Microsoft.Xna.Framework.Graphics;

using System;
using System.Collections.Generic;

#endregion

namespace GalveVel.Core
{
    /// <summary>
    /// Represents a collection of sprite fonts for a game.
    /// </summary>
    public class FontLibrary
    {
        #region Private Members

        /// <summary>
        /// The collection of fonts.
        /// </summary>
        private Dictionary<string, SpriteFont> _fonts;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of <c>FontLibrary</c> type.
        /// </summary>
        public FontLibrary()
        {
            // Font names are compared case-sensitively, except for the "default" check in GetFont.
            _fonts = new Dictionary<string, SpriteFont>();
        }

        #endregion

        #region Indexed Properties

        /// <summary>
        /// Provides access to a font for a given name.
        /// </summary>
        public SpriteFont this[string fontName] { get { return this.GetFont(fontName); } }

        #endregion

        #region Public Properties

        /// <summary>
        /// Provides access to the default font.
        /// </summary>
        public SpriteFont DefaultFont { get { return this.GetFont("default"); } }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds a new font to this library.
        /// <param name="fontName">The name of the font.</param>
        /// <param name="font">The font.</param>
        /// </summary>
        public void AddFont(string fontName, SpriteFont font)
        {
            // Duplicate names throw rather than replace the existing font.
            if(_fonts.ContainsKey(fontName))
                throw new InvalidOperationException(string.Format("A font named '{0}' already exists in library.", fontName));

            _fonts.Add(fontName, font);
        }

        /// <summary>
        /// Gets a font for a given name.
        /// <param name="fontName">The name of the font.</param>
        /// </summary>
        public SpriteFont GetFont(string fontName)
        {
            // An empty library returns null for every name, including "default".
            if(_fonts == null || _fonts.Count == 0)
                return null;

            // A blank name is treated as a request for the default font.
            if(string.IsNullOrWhiteSpace(fontName))
                return this.GetFont("default");

            SpriteFont font = null;
            _fonts.TryGetValue(fontName, out font);
            if(font == null)
            {
                // An unknown name falls back to "default" once; if "default" is missing too, the
                // result is null, and this check keeps the recursion from repeating forever.
                if(fontName.ToLower() == "default")
                    return null;
                else
                    return this.GetFont("default");
            }

            return font;
        }

        #endregion
    }
}
