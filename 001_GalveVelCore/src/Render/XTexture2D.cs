/*
 * Describes a texture region with an optional sprite-sheet grid, and an atlas of named regions.
 * Assigning Texture2D fills in derived values (a default rectangle, the aspect ratio, the center
 * and, for animated textures, the frame size), so Rectangle, FrameArrangement and FrameSize must
 * be set before it. GetFrameRect then maps a frame index, or a selector holding one after a colon,
 * to a source rectangle in the sheet. XTextureAtlas2D holds the loaded list of regions and looks
 * them up by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace GalveVel.Core.Render
{
    public class XTexture2D
    {
        Texture2D _texture2D;
        byte[] _imageData;

        float _ratio;
        Vector2 _center;
        Point _frameSize;
        Point _frameArrangement;
        /// <summary>
        /// Reused buffer for frame rectangles; Rectangle is a struct, so each caller gets its own
        /// copy.
        /// </summary>
        Rectangle _frameRectangle;

        public XTexture2D(
            string name,
            Rectangle rectangle,
            Texture2D texture)
        {
            _center = Vector2.Zero;
            _frameArrangement = Point.Zero;
            _frameRectangle = Rectangle.Empty;

            // Rectangle is set before Texture2D so that the setter derives ratio and center from
            // the given region.
            this.Name = name;
            this.Rectangle = rectangle;
            this.Texture2D = texture;
        }
        
        public XTexture2D(Rectangle rectangle, Texture2D texture)
            : this(null, rectangle, texture)
        {
        }

        /// <summary>
        /// With an empty rectangle the Texture2D setter takes the whole texture bounds.
        /// </summary>
        public XTexture2D(Texture2D texture)
            : this(null, Rectangle.Empty, texture)
        {
        }

        /// <summary>
        /// Used by content loading; nothing is derived until Texture2D is assigned.
        /// </summary>
        public XTexture2D()
        {
        }

        [ContentSerializerIgnore]
        public string Context
        {
            get;
            internal set;
        }

        [ContentSerializerIgnore]
        public XTextureAtlas2D Atlas
        {
            get;
            internal set;
        }

        [ContentSerializer]
        public string Name
        {
            get;
            set;
        }

        [ContentSerializer(Optional = true)]
        public Rectangle Rectangle
        {
            get;
            set;
        }
        [ContentSerializerIgnore]
        public Vector2 Size
        {
            // Twice the center, so for an animated texture this is the frame size rather than the
            // region size.
            get { return this._center * 2.0f; }
        }
        [ContentSerializerIgnore]
        public Vector2 Center
        {
            get { return this._center; }
        }
        [ContentSerializerIgnore]
        public int Width
        {
            get { return this.Rectangle.Width; }
        }
        [ContentSerializerIgnore]
        public int Height
        {
            get { return this.Rectangle.Height; }
        }
        [ContentSerializerIgnore]
        public float Ratio
        {
            get { return this._ratio; }
        }

        [ContentSerializer(Optional = true)]
        public Point FrameArrangement
        {
            get
            {
                return _frameArrangement;
            }
            set
            {
                _frameArrangement = value;
            }
        }

        [ContentSerializer(Optional = true)]
        public Point FrameSize
        {
            get
            {
                return _frameSize;
            }
            set
            {
                _frameSize = value;
            }
        }

        [ContentSerializer]
        public string Texture2DPath { get; set; }
        [ContentSerializerIgnore]
        public Texture2D Texture2D
        {
            get
            {
                return _texture2D;
            }
            set
            {
                _texture2D = value;
                if(_texture2D != null)
                {
                    if(Rectangle == Rectangle.Empty)
                        Rectangle = _texture2D.Bounds;
                    // Example: a 256x64 region gives a ratio of 0.25 and a center of (128, 32).
                    this._ratio = (float)this.Rectangle.Height / (float)this.Rectangle.Width;
                    this._center = new Vector2(this.Rectangle.Width / 2.0f, this.Rectangle.Height / 2.0f);
                    if(IsAnimated)
                        SetAnimationArrangement();
                }
            }
        }

        [ContentSerializer(Optional = true)]
        public bool AsImage { get; set; }
        
        [ContentSerializerIgnore]
        public byte[] ImageData
        {
            get
            {
                return _imageData;
            }
            set
            {
                _imageData = value;
            }
        }
        
        [ContentSerializerIgnore]
        public bool IsAnimated
        {
            get
            {
                // Animated when either grid dimension is set; GetFrameRect divides by X, and
                // SetAnimationArrangement counts an unset dimension as one.
                return (this._frameArrangement.X > 0 || this._frameArrangement.Y > 0);
            }
        }

        public Rectangle GetFrameRect(int frame)
        {
            if (IsAnimated)
            {
                // Example: with 4 columns, frame 6 gives row 1 and column 2, so the frame sits two
                // frame widths right and one frame height down from the region origin.
                int r = (int)Math.Floor(frame / (float)this._frameArrangement.X);
                int c = frame - r * this._frameArrangement.X;

                _frameRectangle.X = this.Rectangle.X + this._frameSize.X * c;
                _frameRectangle.Y = this.Rectangle.Y + this._frameSize.Y * r;
                _frameRectangle.Width = this._frameSize.X;
                _frameRectangle.Height = this._frameSize.Y;

                return _frameRectangle;
            }
            
            // A texture without a grid returns its whole region for any frame.
            return Rectangle;
        }

        /// <summary>
        /// Example: "walk:3" selects frame 3, and text after a second colon is ignored; a blank
        /// selector, one without a colon, or a non-integer index selects frame 0.
        /// </summary>
        public Rectangle GetFrameRect(string selector)
        {
            if (string.IsNullOrWhiteSpace(selector))
                return GetFrameRect(0);

            if (!selector.Contains(":"))
                return GetFrameRect(0);

            int frame = -1;

            string[] tokens = selector.Split(':');

            if (tokens.Length > 1 && int.TryParse(tokens[1], out frame))
                return GetFrameRect(frame);

            return GetFrameRect(0);
        }
        
        public void SetAnimationArrangement()
        {
            if (this._texture2D == null)
                return;

            // An explicit FrameSize wins; otherwise it is the region size divided by the grid.
            bool hasFrameSize = (this._frameSize.X != 0 && this._frameSize.Y != 0);

            // Example: a 256x64 region with arrangement 4x0 gives 64x64 frames and a center of
            // (32, 32).
            if (!hasFrameSize)
                this._frameSize = new Point(this.Rectangle.Width / Math.Max(1, this._frameArrangement.X), this.Rectangle.Height / Math.Max(1, this._frameArrangement.Y));

            this._center = new Vector2(this._frameSize.X, this._frameSize.Y) / 2.0f;
        }
    }

    public class XTextureAtlas2D
    {
        List<XTexture2D> _textures;

        public XTextureAtlas2D()
        {
        }

        [ContentSerializerIgnore]
        public string Context
        {
            get;
            internal set;
        }

        [ContentSerializer]
        public string Name { get; set; }

        [ContentSerializerIgnore]
        public IEnumerable<XTexture2D> XTextures
        {
            get
            {
                return _textures;
            }
        }

        [ContentSerializer(ElementName = "Textures")]
        public List<XTexture2D> XSource
        {
            get
            {
                return this._textures;
            }
            set
            {
                // The setter copies the incoming list; XTextures and XSource then return that same
                // copy.
                this._textures = new List<XTexture2D>(value);
            }
        }

        [ContentSerializerIgnore]
        public XTexture2D this[string name]
        {
            get
            {
                // Returns null when no name matches; SingleOrDefault throws when more than one
                // texture has the name.
                return this._textures.SingleOrDefault<XTexture2D>(t => { return t.Name == name; });
            }
        }
    }
}
