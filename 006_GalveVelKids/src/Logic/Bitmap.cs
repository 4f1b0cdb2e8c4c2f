/*
 * Keeps CPU-side copies of texture pixels as row-major Color arrays and runs sampling, flood-fill,
 * brush-stamping and per-pixel image operations on them for a colouring canvas. Bitmap owns the
 * array and the indexing rule x + y * width; RotatingBitmap adds a cache of rotated copies built
 * by BitmapHelper.GetTransformedBitmap; DrawBitmap layers a colour surface and a mask over its own
 * buffer. A mask is a Bitmap rewritten in place by BitmapHelper.CreateBitmapMask, so that its
 * alpha marks paintable pixels and its R and G hold shift counts used to shade paint. FloodFill
 * and BlitBitmap read that encoding, so the mask must be converted before it is assigned to
 * DrawBitmap.Mask.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalveVel.Kids.Logic
{
    /// <summary>
    /// Width, height and a flat Color array in row-major order; every method indexes pixel (x, y)
    /// at x + y * width.
    /// </summary>
    public class Bitmap
    {
        #region Member Variables

        /// <summary>
        /// Holds Width * Height entries once built by a constructor or Load; row y starts at index
        /// y * _width.
        /// </summary>
        protected Color[] _buffer = null;
        protected int _width = 0;
        protected int _height = 0;
        /// <summary>
        /// Copied by the copy constructor and by BitmapHelper.GetTransformedBitmap; RotatingBitmap
        /// sets it from its repetition size factor.
        /// </summary>
        protected float _spacing = 1f;

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the live array, so writes through it change this bitmap; BitmapHelper and
        /// DrawBitmap rely on that to edit pixels in place.
        /// </summary>
        public Color[] Buffer
        {
            get { return _buffer; }
        }

        public Int32 Height
        {
            get { return _height; }
        }

        public Int32 Width
        {
            get { return _width; }
        }

        public Int32 Area
        {
            get { return _width * _height; }
        }

        public Vector2 Size
        {
            get { return new Vector2(_width, _height); }
        }

        public float Spacing
        {
            get { return _spacing; }
            set { _spacing = value; }
        }

        #endregion

        #region Constructor

        public Bitmap(int width, int height)
        {
            _width = width;
            _height = height;
            _buffer = new Color[width * height];
        }

        /// <summary>
        /// Keeps the caller's array as the buffer without copying it, so later writes are seen by
        /// both; data should hold at least width * height entries.
        /// </summary>
        public Bitmap(Color[] data, int width, int height)
        {
            _width = width;
            _height = height;
            _buffer = data;
        }

        /// <summary>
        /// Copies pixels one by one into a new array, so the new bitmap and the source can be
        /// edited independently.
        /// </summary>
        public Bitmap(Bitmap bitmap)
        {
            _spacing = bitmap.Spacing;
            _width = bitmap.Width;
            _height = bitmap.Height;
            _buffer = new Color[_width * _height];
            for (int i = 0; i < _buffer.Length; i++)
            {
                _buffer[i] = bitmap.Buffer[i];
            }
        }

        /// <summary>
        /// Reads 4 bytes per pixel in R, G, B, A order, so data needs at least width * height * 4
        /// bytes; pixel i starts at byte i * 4.
        /// </summary>
        public Bitmap(byte[] data, int width, int height)
        {
            _width = width;
            _height = height;
            _buffer = new Color[width * height];
            for (int i = 0; i < _buffer.Length; i++)
            {
                int j = i * 4;
                _buffer[i] = new Color(data[j], data[j + 1], data[j + 2], data[j + 3]);
            }
        }

        /// <summary>
        /// Takes size and pixels from the whole texture through Load.
        /// </summary>
        public Bitmap(Texture2D texture)
        {
            Load(texture);
        }

        #endregion

        #region Public Methods

        public void Load(Texture2D texture, Rectangle? rectangle = null)
        {
            if (!rectangle.HasValue)
            {
                _width = texture.Width;
                _height = texture.Height;
                _buffer = new Color[_width * _height];
                // GetData fills the array in the texture's row-major order, which matches the
                // indexing used everywhere here.
                texture.GetData<Color>(_buffer);
            }
            else
            {
                _width = rectangle.Value.Width;
                _height = rectangle.Value.Height;
                _buffer = new Color[_width * _height];
            }
        }

        /// <summary>
        /// Scanline fill that only rewrites the B channel: it spreads over 4-connected pixels whose
        /// B equals targetColor.B and whose alpha bit 0 is set. A filled pixel only stops matching
        /// when its B changes, so targetColor.B and replacementColor.B must differ for the fill to
        /// end. DrawBitmap uses B as a region tag that BlitBitmap_full compares with
        /// MaskAvailabilityColor.
        /// </summary>
        public void FloodFill_mask(int x, int y, Color targetColor, Color replacementColor)
        {
            // A seed outside the bitmap does nothing.
            if (x < 0 || y < 0 || x > _width - 1 || y > _height - 1)
                return;

            Point p;
            int i;
            Queue<Point> queue = new Queue<Point>();
            queue.Enqueue(new Point(x, y));
            while (queue.Count > 0)
            {
                p = queue.Dequeue();
                // The same point can be queued more than once; this re-check skips points already
                // filled by an earlier span.
                if (IsColorableMask(_buffer[p.X + p.Y * _width], targetColor))
                {
                    // The span runs west from p inclusive, then east from p.X + 1, so p itself is
                    // visited once.
                    Point west = p, east = new Point(p.X + 1, p.Y);
                    i = west.X + (west.Y * _width);
                    // The X test comes first and short-circuits, so when west.X reaches -1 the
                    // index, which has stepped into the previous row, is never read.
                    while (west.X >= 0 && IsColorableMask(_buffer[i], targetColor))
                    {
                        _buffer[i].B = replacementColor.B;
                        // Each filled pixel queues the pixels directly above and below it if they
                        // can still be filled; the row bounds keep i - _width and i + _width
                        // inside the array.
                        if (west.Y > 0 && IsColorableMask(_buffer[i - _width], targetColor))
                            queue.Enqueue(new Point(west.X, west.Y - 1));
                        if (west.Y < _height - 1 && IsColorableMask(_buffer[i + _width], targetColor))
                            queue.Enqueue(new Point(west.X, west.Y + 1));
                        west.X--;
                        i--;
                    }
                    i = east.X + (east.Y * _width);
                    while (east.X < _width && IsColorableMask(_buffer[i], targetColor))
                    {
                        _buffer[i].B = replacementColor.B;
                        if (east.Y > 0 && IsColorableMask(_buffer[i - _width], targetColor))
                            queue.Enqueue(new Point(east.X, east.Y - 1));
                        if (east.Y < _height - 1 && IsColorableMask(_buffer[i + _width], targetColor))
                            queue.Enqueue(new Point(east.X, east.Y + 1));
                        east.X++;
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Scanline fill driven by mask rather than by pixel colour: it spreads over pixels whose
        /// mask alpha bit 0 is set and whose bit 1 is not yet in the state this fill writes. Each
        /// filled pixel gets replacementColor shaded by the mask's three shift counts, written to
        /// colorSurface and to this buffer. mask and colorSurface are indexed with this bitmap's
        /// width, so all three must have the same dimensions.
        /// </summary>
        public void FloodFill(int x, int y, Bitmap colorSurface, Bitmap mask, Color targetColor, Color replacementColor)
        {
            if (x < 0 || y < 0 || x > _width - 1 || y > _height - 1)
                return;

            // A seed whose mask pixel lacks bit 0 is outside every paintable region and nothing is
            // filled.
            Color maskColor = mask.Buffer[x + (y * _width)];
            if ((maskColor.A & 0x1) == 0)
                return;

            Point p;
            int i;
            Queue<Point> queue = new Queue<Point>();
            queue.Enqueue(new Point(x, y));

            // Bit 1 of mask alpha records which fill last touched a pixel. If the seed's bit is
            // clear, this fill sets it (code 2); if set, it clears it (code 0). With seed alpha 1,
            // code is 2: pixels with bit 1 clear match, become alpha 3 and then stop matching. The
            // next fill from that region uses code 0. No reset pass is needed between fills.
            int requiredDrawCode = (maskColor.A & 0x2) == 0 ? 2 : 0;
            while (queue.Count > 0)
            {
                p = queue.Dequeue();
                if (IsColorable(mask.Buffer[p.X + p.Y * _width], requiredDrawCode))
                {
                    Point west = p, east = new Point(p.X + 1, p.Y);
                    i = west.X + (west.Y * _width);
                    while (west.X >= 0 && IsColorable(mask.Buffer[i], requiredDrawCode))
                    {
                        Color info = mask.Buffer[i];
                        // G packs two shift counts, high nibble then low nibble, as written by
                        // BitmapHelper.CreateBitmapMask; R holds the third.
                        int rShift = (byte)(info.G >> 4);
                        int gShift = (byte)(info.G & 15);

                        // Flipping bit 1 here is what makes the pixel stop matching IsColorable,
                        // so the spans and the queue cannot revisit it. The & 0xD also clears bits
                        // 4 to 7.
                        if (requiredDrawCode == 2)
                            mask.Buffer[i].A |= 0x2;
                        else
                            mask.Buffer[i].A &= 0xD;

                        Color midFillColor = replacementColor;
                        // Each channel becomes the sum of three right shifts, which approximates
                        // scaling by the mask brightness. With R = 1 and G = 0x25 the shifts are
                        // 1, 2 and 5, so 200 becomes 100 + 50 + 6 = 156, about 200 * 200 / 256.
                        midFillColor.R = (byte)((midFillColor.R >> info.R) + (midFillColor.R >> rShift) + (midFillColor.R >> gShift));
                        midFillColor.G = (byte)((midFillColor.G >> info.R) + (midFillColor.G >> rShift) + (midFillColor.G >> gShift));
                        midFillColor.B = (byte)((midFillColor.B >> info.R) + (midFillColor.B >> rShift) + (midFillColor.B >> gShift));
                        // Stores the same shaded colour in both colorSurface and this buffer.
                        colorSurface.Buffer[i] = midFillColor;
                        _buffer[i] = midFillColor;
                        
                        if (west.Y > 0 && IsColorable(mask.Buffer[i - _width], requiredDrawCode))
                            queue.Enqueue(new Point(west.X, west.Y - 1));
                        if (west.Y < _height - 1 && IsColorable(mask.Buffer[i + _width], requiredDrawCode))
                            queue.Enqueue(new Point(west.X, west.Y + 1));
                        west.X--;
                        i--;
                    }
                    i = east.X + (east.Y * _width);
                    while (east.X < _width && IsColorable(mask.Buffer[i], requiredDrawCode))
                    {
                        Color info = mask.Buffer[i];
                        int rShift = (byte)(info.G >> 4);
                        int gShift = (byte)(info.G & 15);

                        if (requiredDrawCode == 2)
                            mask.Buffer[i].A |= 0x2;
                        else
                            mask.Buffer[i].A &= 0xD;

                        Color midFillColor = replacementColor;
                        midFillColor.R = (byte)((midFillColor.R >> info.R) + (midFillColor.R >> rShift) + (midFillColor.R >> gShift));
                        midFillColor.G = (byte)((midFillColor.G >> info.R) + (midFillColor.G >> rShift) + (midFillColor.G >> gShift));
                        midFillColor.B = (byte)((midFillColor.B >> info.R) + (midFillColor.B >> rShift) + (midFillColor.B >> gShift));
                        colorSurface.Buffer[i] = midFillColor;
                        _buffer[i] = midFillColor;
                        
                        if (east.Y > 0 && IsColorable(mask.Buffer[i - _width], requiredDrawCode))
                            queue.Enqueue(new Point(east.X, east.Y - 1));
                        if (east.Y < _height - 1 && IsColorable(mask.Buffer[i + _width], requiredDrawCode))
                            queue.Enqueue(new Point(east.X, east.Y + 1));
                        east.X++;
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Returns Color.Transparent for coordinates outside the bitmap instead of reading out of
        /// range.
        /// </summary>
        public Color GetPixel(int x, int y)
        {
            if (x < 0 || y < 0 || x >= _width || y >= _height)
                return Color.Transparent;

            return _buffer[x + y * _width];
        }

        /// <summary>
        /// Sets every pixel; virtual so DrawBitmap can also clear its colour surface.
        /// </summary>
        public virtual void Clear(Color color)
        {
            for (int i = 0; i < _buffer.Length; i++)
            {
                _buffer[i] = color;
            }
        }

        /// <summary>
        /// Silently ignores coordinates outside the bitmap.
        /// </summary>
        public void DrawPixel(int x, int y, Color color)
        {
            if (x < 0 || y < 0 || x >= _width || y >= _height)
                return;

            _buffer[x + y * _width] = color;
        }

        /// <summary>
        /// Rotates the sample point about the bitmap centre by angle, then samples the unrotated
        /// image there, so rotation needs no rotated copy.
        /// </summary>
        public virtual Color SampleBilinear(float u, float v, float angle, bool shiftHalfPixel = true)
        {
            // adjust base on angle, on the fly rotating
            float a = (float)Math.Sin(angle);
            float b = (float)Math.Cos(angle);
            // _width / 2 and _height / 2 are integer divisions, so for width 5 the centre is 2,
            // not 2.5.
            float originX = u - (_width / 2);
            float originY = v - (_height / 2);
            u = (originX * b) - (originY * a);
            v = (originY * b) + (originX * a);
            u += _width / 2;
            v += _height / 2;
            return SampleBilinear(u, v, shiftHalfPixel);
        }

        /// <summary>
        /// Blends the four pixels around (u, v) by their fractional distances. Points outside [0,
        /// Width) by [0, Height) return Color.Transparent, as does any result with alpha below
        /// DrawManager.MinAlpha.
        /// </summary>
        public virtual Color SampleBilinear(float u, float v, bool shiftHalfPixel = true)
        {
            if (u >= _width || v >= this.Height || u < 0 || v < 0)
                return Color.Transparent;

            // adjust half pixel
            if (shiftHalfPixel)
            {
                // Moves the point so that integer coordinates land on pixel centres; the clamp to
                // 0 keeps the first row and column from reaching index -1.
                u -= 0.5f;
                v -= 0.5f;
                if (u < 0) u = 0;
                if (v < 0) v = 0;
            }

            // With shiftHalfPixel on, u = 3.75 becomes 3.25, so x1 = 3, fx = 0.25 and fx1 = 0.75:
            // pixel 3 gets weight 0.75 and pixel 4 gets 0.25.
            int x1 = (int)Math.Floor(u);
            int y1 = (int)Math.Floor(v);
            float fx = u - x1;
            float fx1 = 1.0f - fx;
            float fy = v - y1;
            float fy1 = 1.0f - fy;
            float[,] colorsFloat = new float[4, 4];
            int offset = x1 + (y1 * _width);

            // Offsets of the four neighbours from (x1, y1): same pixel, right, below, below-right.
            int[] offsetRates = { 0, 1, _width, _width + 1 };
            // On the last column or row the right or lower neighbour is moved back onto the pixel
            // itself, so the edge repeats instead of reading the next row or past the array.
            if (x1 >= Width - 1)
            {
                offsetRates[1]--;
                offsetRates[3]--;
            }
            if (y1 >= Height - 1)
            {
                offsetRates[2] -= _width;
                offsetRates[3] -= _width;
            }


            for (int i = 0; i < 4; i++)
            {
                int j = offset + offsetRates[i];
                colorsFloat[i, 0] = _buffer[j].R;
                colorsFloat[i, 1] = _buffer[j].G;
                colorsFloat[i, 2] = _buffer[j].B;
                colorsFloat[i, 3] = _buffer[j].A;
            }

            byte[] finalValues = new byte[4];
            // Alpha (index 3) is computed first so a nearly transparent result returns before the
            // colour channels are worked out; each channel is truncated to a byte.
            for (int i = 3; i >= 0; i--)
            {
                finalValues[i] = (byte)((colorsFloat[0, i] * fx1 + colorsFloat[1, i] * fx) * fy1 +
               (colorsFloat[2, i] * fx1 + colorsFloat[3, i] * fx) * fy);
                if (i == 3 && finalValues[i] < DrawManager.MinAlpha)
                    return Color.Transparent;
            }

            return new Color(finalValues[0], finalValues[1], finalValues[2], finalValues[3]);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Matches a pixel tagged with the target's B value whose alpha bit 0 marks it paintable.
        /// </summary>
        private bool IsColorableMask(Color source, Color target)
        {
            return source.B == target.B && (source.A & 0x1) == 0x1;
        }

        /// <summary>
        /// True when bit 0 is set and bit 1 differs from code: with code 2 only pixels whose bit 1
        /// is clear qualify, with code 0 only those whose bit 1 is set.
        /// </summary>
        private bool IsColorable(Color source, int code)
        {
            return (source.A & 0x1) == 0x1 && (source.A & 0x2) != code;
        }

        #endregion
    }

    /// <summary>
    /// A Bitmap that can keep copies of itself rotated to evenly spaced angles, so sampling at an
    /// angle can read a stored copy instead of rotating each sample.
    /// </summary>
    public class RotatingBitmap : Bitmap
    {
        #region Member Variables

        private int _rotationsCount;
        /// <summary>
        /// Maps a step index to its rotated copy; stays null when no rotations were requested,
        /// which turns all rotation caching off.
        /// </summary>
        private Dictionary<int, Bitmap> _rotated;

        #endregion

        #region Contructor

        /// <summary>
        /// Always builds the rotated copies up front when rotationsCount is positive.
        /// </summary>
        public RotatingBitmap(Texture2D texture, int rotationsCount = 0)
            : base(texture)
        {
            _rotationsCount = rotationsCount;
            LoadRotations(rotationsCount, true); // eager by default, where necessary
        }

        /// <summary>
        /// With lazyRotations the dictionary starts empty and copies are made on demand by
        /// GetRotatedBuffer.
        /// </summary>
        public RotatingBitmap(Texture2D texture, float repetitionSizeFactor, int rotationsCount = 0, bool lazyRotations = false)
            : base(texture)
        {
            _spacing = repetitionSizeFactor;
            _rotationsCount = rotationsCount;
            LoadRotations(rotationsCount, !lazyRotations);
        }
        
        /// <summary>
        /// The bitmap is copied first, so rotations are built from this object's own pixels.
        /// </summary>
        public RotatingBitmap(Bitmap bitmap, int rotationsCount = 0, bool lazyRotations = false)
            : base(bitmap)
        {
            _rotationsCount = rotationsCount;
            LoadRotations(rotationsCount, !lazyRotations);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The number of rotations of the bitmap for faster rendering
        /// </summary>
        public int RotationsCount
        {
            get { return _rotationsCount; }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Angle 0 or no cache samples the plain image. Otherwise the angle picks the nearest
        /// stored rotation and samples it without further rotation; if that index is not stored
        /// yet, it falls back to rotating on the fly.
        /// </summary>
        public override Color SampleBilinear(float u, float v, float angle = 0, bool shiftHalfPixel = true)
        {
            if (angle == 0 || _rotated == null)
            {
                return base.SampleBilinear(u, v, shiftHalfPixel);
            }

            // Rounds (angle + π) / step to an index. For 8 rotations step is π/4, and angle 0
            // gives (π + π/8) / (π/4) = 4.5, so index 4.
            float step = (2 * (float)Math.PI) / _rotationsCount;
            int rotationsIndex = (int)((angle + (float)Math.PI + step * 0.5f) / step);
            // An angle at or just below π rounds to rotationsCount, which would be one past the
            // last entry, so it is clamped to the last index.
            if (rotationsIndex >= _rotationsCount)
                rotationsIndex = _rotationsCount - 1;

            if (_rotated.Keys.Contains(rotationsIndex))
            {
                return _rotated[rotationsIndex].SampleBilinear(u, v, shiftHalfPixel);
            }
            else
            {
                // Passes angle on so the base class rotates each sample about the centre.
                return base.SampleBilinear(u, v, angle, shiftHalfPixel);
            }
        }

        #endregion

        #region Public Methodss

        /// <summary>
        /// Counts of zero or less return at once and leave any existing cache untouched.
        /// </summary>
        public void LoadRotations(int rotationsCount, bool eagerLoading = true)
        {
            if (rotationsCount <= 0)
                return;

            _rotationsCount = rotationsCount;
            // Replaces any earlier cache, so copies from a previous count are dropped.
            _rotated = new Dictionary<int, Bitmap>();
            if (eagerLoading)
            {
                for (int i = 0; i < rotationsCount; i++)
                {
                    // Eager entries are rotated by i·step − π, since lookups map an angle to the
                    // index of round((angle+π)/step).
                    _rotated.Add(i, BitmapHelper.GetTransformedBitmap(this, (i * 2 * (float)Math.PI / rotationsCount) - (float)Math.PI, 1));  
                }
            }
        }

        /// <summary>
        /// Returns the stored rotated copy nearest to angle, building and storing it on first
        /// request; without a cache the unrotated bitmap itself is returned.
        /// </summary>
        public Bitmap GetRotatedBuffer(float angle)
        {
            if (_rotated == null)
                return this;

            float step = (2 * (float)Math.PI) / _rotationsCount;
            int rotationsIndex = (int)((angle + (float)Math.PI + step * 0.5f) / step);
            
            if (rotationsIndex >= _rotationsCount)
                rotationsIndex = _rotationsCount - 1;

            if (_rotated.Keys.Contains(rotationsIndex))
            {
                return _rotated[rotationsIndex];
            }

            // The new copy is built from this object's pixels with scale 1 and kept for later
            // calls with angles that round to the same index.
            _rotated.Add(rotationsIndex, BitmapHelper.GetTransformedBitmap(this, (rotationsIndex - 0.5f) * step - (float)Math.PI, 1));
            return _rotated[rotationsIndex];
        }

        #endregion
    }

    public static class BitmapHelper
    {
        #region TransformBitmap

        /// <summary>
        /// Builds a new bitmap of size (Width * scale, Height * scale), truncated, by sampling the
        /// source through a rotation about its centre.
        /// </summary>
        public static Bitmap GetTransformedBitmap(Bitmap bitmap, float angle, float scale)
        {
            // Scales below 0.01 are raised to 0.01, which also stops delta below from growing
            // without bound.
            if (scale < 0.01)
                scale = 0.01f;

            // Integer truncation: width 10 at scale 0.55 gives 5.
            Bitmap scaledBitmap = new Bitmap((int)(bitmap.Width * scale), (int)(bitmap.Height * scale));
            scaledBitmap.Spacing = bitmap.Spacing;
            // At scale ≈ 1 with no rotation the pixels are copied directly.
            if (Math.Abs(scale - 1) < 0.01f && angle == 0)
            {
                for (int i = 0; i < scaledBitmap.Area; i++)
                {
                    scaledBitmap.Buffer[i] = bitmap.Buffer[i];
                }
            }
            else
            {
                int k = 0;
                float x = 0;
                float y = 0;
                // Each destination pixel steps 1 / scale source pixels, so at scale 0.5 the source
                // is read every 2 pixels.
                float delta = 1.0f / scale;
                float ydelta = 1.0f / scale;

                for (int j = 0; j < scaledBitmap.Height; j++)
                {
                    for (int i = 0; i < scaledBitmap.Width; i++)
                    {
                        // SampleBilinear is virtual, so a RotatingBitmap source goes through its
                        // override. While LoadRotations builds entry i, the angle maps back to
                        // index i, which is not stored yet, so each copy is rotated from the
                        // original pixels. The half-pixel shift is off, so destination (0, 0)
                        // samples source (0, 0).
                        scaledBitmap.Buffer[k++] = bitmap.SampleBilinear(x, y, angle, false);
                        x += delta;
                    }
                    x = 0;
                    y += ydelta;
                }
            }

            return scaledBitmap;
        }

        /// <summary>
        /// Copies source into dest with its top-left corner at (x, y). Indices are not clipped, so
        /// the source rectangle must lie inside dest.
        /// </summary>
        public static void CopyBitmap(Bitmap source, Bitmap dest, int x, int y)
        {
            for (int j = 0; j < source.Height; j++)
            {
                for (int i = 0; i < source.Width; i++)
                {
                    dest.Buffer[i + (j + y) * dest.Width + x] = source.Buffer[i + j * source.Width];
                }
            }
        }

        /// <summary>
        /// Replaces every pixel with opaque black or white by comparing the average of R, G and B
        /// with threshold; alpha is not kept.
        /// </summary>
        public static void ContrastBWBitmap(Bitmap bitmap, int threshold = 128)
        {
            for (int j = 0; j < bitmap.Height; j++)
            {
                for (int i = 0; i < bitmap.Width; i++)
                {
                    Color color = bitmap.Buffer[i + j * bitmap.Width];
                    // Integer average: (100, 150, 200) gives 150, which is at least 128 and
                    // becomes white.
                    int greyscale = (int)((color.R + color.G + color.B) / 3);
                    color = (greyscale < threshold) ? Color.Black : Color.White;

                    bitmap.Buffer[i + j * bitmap.Width] = color;
                }
            }
        }

        /// <summary>
        /// Tints in place by multiplying each channel by the tint channel over 255 and rounding: R
        /// = 200 with tint R = 128 gives round(100.4) = 100.
        /// </summary>
        public static void ColorizeBitmap(Bitmap bitmap, Color color)
        {
            const float f = 1.0f / 255.0f;
            float cr = color.R * f;
            float cg = color.G * f;
            float cb = color.B * f;
            float ca = color.A * f;

            int imageSize = bitmap.Area;
            // An opaque tint leaves alpha as it is, since multiplying by 255 / 255 would not
            // change it.
            if (color.A == 255)
            {
                for (int i = 0; i < imageSize; i++)
                {
                    Color texColor = bitmap.Buffer[i];
                    texColor.R = (byte)Math.Round(texColor.R * cr);
                    texColor.G = (byte)Math.Round(texColor.G * cg);
                    texColor.B = (byte)Math.Round(texColor.B * cb);
                    bitmap.Buffer[i] = texColor;
                }
            }
            else
            {
                for (int i = 0; i < imageSize; i++)
                {
                    Color texColor = bitmap.Buffer[i];
                    texColor.R = (byte)Math.Round(texColor.R * cr);
                    texColor.G = (byte)Math.Round(texColor.G * cg);
                    texColor.B = (byte)Math.Round(texColor.B * cb);
                    texColor.A = (byte)Math.Round(texColor.A * ca);
                    bitmap.Buffer[i] = texColor;
                }
            }
        }

        /// <summary>
        /// Turns a greyscale image into a mask in place; only R is read. Alpha becomes 1 where R
        /// exceeds blackThreshold and 0 otherwise, B is cleared for later region tagging, and R and
        /// G store three shift counts whose summed shifts of a colour approximate that colour times
        /// R / 256. FloodFill and DrawBitmap decode that format.
        /// </summary>
        public static void CreateBitmapMask(Bitmap bitmap, int blackThreshold = 21)
        {
            byte noShift = 9;
            float ot_area = 256;

            // for each pixel
            Color info = Color.Transparent;
            int numPixels = bitmap.Area;
            for (int pixelNo = 0; pixelNo < numPixels; pixelNo++)
            {
                info = bitmap.Buffer[pixelNo];
                byte r = info.R;
                // Dark pixels at or below blackThreshold, such as outlines, get alpha 0 and are
                // never painted.
                info.A = (byte)(r > blackThreshold ? 1 : 0);
                info.B = (byte)0;

                // Black pixels get the out-of-range shift 9; their alpha is already 0.
                if (r == 0)
                {
                    info.R = info.G = noShift;
                    bitmap.Buffer[pixelNo] = info;
                    continue;
                }

                // Shifts 1, 2 and 2 sum to c / 2 + c / 4 + c / 4, so paint on pure white is shown
                // at full strength.
                if (r == 255) // base color contained
                {
                    info.R = (byte)1;
                    info.G = (byte)0x22;
                    bitmap.Buffer[pixelNo] = info;
                    continue;
                }

                byte r1; byte r2; byte r3; int s;
                r1 = r2 = r3 = noShift;
                // Each step takes the largest power-of-two fraction not above what remains. For r
                // = 200: 256 / 200 = 1.28 gives r1 = 1 (128); 200 - 128 = 72 and 256 / 72 ≈ 3.56
                // gives r2 = 2 (64); 200 - 192 = 8 and 256 / 8 = 32 rounds to r3 = 5, since 1/2 +
                // 1/4 + 1/32 = 200 / 256.
                r1 = Log2_ceiling(ot_area / r);
                s = r - (int)(ot_area / Pow2(r1));
                if (s != 0)
                {
                    r2 = Log2_ceiling(ot_area / s);
                    s = r - (int)(ot_area / Pow2(r1)) - (int)(ot_area / Pow2(r2));
                    if (s != 0)
                    {
                        r3 = Log2_round(ot_area / s);
                    }
                }

                info.R = r1;
                // r2 goes in the high nibble and r3 in the low nibble; for r = 200 this gives G =
                // 0x25 beside R = 1.
                info.G = (byte)((r2 << 4) + (r3 & 15));
                bitmap.Buffer[pixelNo] = info;
            }
        }

        /// <summary>
        /// Darkens the bitmap in place by distance from a centre point, reaching zero at half the
        /// width or farther away.
        /// </summary>
        public static void ShineBitmap(Bitmap bitmap, float strength)
        {
            int width = bitmap.Width / 2;
            int p = 0;
            // Both centre coordinates are half the width, so the centre sits on the diagonal.
            Vector2 center = new Vector2(width);
            for (int j = 0; j < bitmap.Height; j++)
            {
                p = bitmap.Width * j;
                for (int i = 0; i < bitmap.Width; i++)
                {
                    float distance = (center - new Vector2(i, j)).Length();
                    Color color = bitmap.Buffer[p];
                    // Factor falls linearly from 1 at the centre to 0 at the radius and is then
                    // squared: halfway out it is 0.5 * 0.5 = 0.25.
                    float factor = MathHelper.Clamp(1 - (float)distance / (width), 0, 1);
                    factor = factor * factor;
                    // Color times float scales all four channels, alpha included.
                    color = color * factor;
                    bitmap.Buffer[p++] = color;
                }
            }
        }

        /// <summary>
        /// Smallest n from 1 to 8 with value &lt;= 2^n; 3.56 gives 2 and anything above 128 gives
        /// 8.
        /// </summary>
        private static byte Log2_ceiling(float value)
        {
            if (value <= (float)(1 << 1))
                return (byte)1;
            if (value <= (float)(1 << 2))
                return (byte)2;
            if (value <= (float)(1 << 3))
                return (byte)3;
            if (value <= (float)(1 << 4))
                return (byte)4;
            if (value <= (float)(1 << 5))
                return (byte)5;
            if (value <= (float)(1 << 6))
                return (byte)6;
            if (value <= (float)(1 << 7))
                return (byte)7;
            return (byte)8;
        }

        /// <summary>
        /// Exponent of the power of two nearest to value, using cut-offs near each power times √2:
        /// 32 gives 5, 1.2 gives 0, and anything above 250 gives 8.
        /// </summary>
        private static byte Log2_round(float value)
        {
            if (value <= 1.41f)
                return 0;
            if (value <= 2.82f)
                return (byte)1;
            if (value <= 5.6f)
                return (byte)2;
            if (value <= 11.5f)
                return (byte)3;
            if (value <= 22f)
                return (byte)4;
            if (value <= 45f)
                return (byte)5;
            if (value <= 100f)
                return (byte)6;
            if (value <= 250f)
                return (byte)7;
            return (byte)8;
        }

        /// <summary>
        /// 2 to the power of value for 0 to 9; any other value returns 1.
        /// </summary>
        private static int Pow2(int value)
        {
            switch (value)
            {
                case 9:
                    return 512;
                case 8:
                    return 256;
                case 7:
                    return 128;
                case 6:
                    return 64;
                case 5:
                    return 32;
                case 4:
                    return 16;
                case 3:
                    return 8;
                case 2:
                    return 4;
                case 1:
                    return 2;
                case 0:
                default:
                    return 1;
            }
        }

        #endregion
    }

    /// <summary>
    /// Painting canvas. The inherited buffer holds the shaded picture, _colorSurface the paint
    /// before mask shading, and _mask the paintable regions and shading shifts from
    /// BitmapHelper.CreateBitmapMask, all with the same dimensions.
    /// </summary>
    public class DrawBitmap : Bitmap
    {
        #region Member Variables

        /// <summary>
        /// Shared by all instances: entry [c, a] is round(c * a / 255), used to scale a channel by
        /// 255 minus brush alpha without floating point.
        /// </summary>
        private static byte[,] _colorMulLT;
        /// <summary>
        /// Starts white and is updated by blits and fills, so later strokes blend with paint
        /// already applied rather than with shaded output.
        /// </summary>
        private Bitmap _colorSurface;
        /// <summary>
        /// Null until assigned; while null, blits composite straight into the buffer and FloodFill
        /// cannot be used.
        /// </summary>
        private Bitmap _mask;
        /// <summary>
        /// Only its B value is read: with a mask present, blits only land on mask pixels whose B
        /// equals it, which FloodFill_mask can set for a chosen region.
        /// </summary>
        private Color _maskAvailabilityColor;

        #endregion

        #region Properties

        public Color MaskAvailabilityColor
        {
            get { return _maskAvailabilityColor; }
            set { _maskAvailabilityColor = value; }
        }

        public Bitmap Mask
        {
            set { _mask = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The buffer is the caller's array, not a copy.
        /// </summary>
        public DrawBitmap(Color[] data, int width, int height)
            : base(data, width, height)
        {
            _mask = null;
            _colorSurface = new Bitmap(_width, _height);
            _colorSurface.Clear(Color.White);
            Initialize();
        }

        /// <summary>
        /// rotationsCount is not used by this constructor.
        /// </summary>
        public DrawBitmap(Texture2D texture, int rotationsCount = 0)
            : base(texture)
        {
            _mask = null;
            _colorSurface = new Bitmap(_width, _height);
            _colorSurface.Clear(Color.White);
            Initialize();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Fills the region under (x, y) through the mask and keeps _colorSurface and the buffer in
        /// step.
        /// </summary>
        public void FloodFill(int x, int y, Color targetColor, Color replacementColor)
        {
            FloodFill(x, y, _colorSurface, _mask, targetColor, replacementColor);
        }

        /// <summary>
        /// Stamps bitmap centred on (x, y). The centre must lie inside the canvas; a brush that
        /// only partly overlaps is clipped.
        /// </summary>
        public void BlitBitmap(int x, int y, Bitmap bitmap)
        {
            if (bitmap == null || x < 0 || y < 0 || x >= _width || y >= _height)
                return;

            // Without a mask, the brush is composited straight into the buffer with no region test
            // or shading.
            if (_mask == null)
            {
                //shine only
                BlitBitmap_fast(x, y, bitmap);
                return;
            }

            BlitBitmap_full(x, y, bitmap);
        }

        /// <summary>
        /// Clears the colour surface as well, so later blits blend with the new colour.
        /// </summary>
        public override void Clear(Color color)
        {
            for (int i = 0; i < _buffer.Length; i++)
            {
                _buffer[i] = color;
                _colorSurface.Buffer[i] = color;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Composites each brush pixel into _colorSurface inside the tagged mask region, then
        /// writes the mask-shaded result into the buffer, so the buffer shows the paint darkened by
        /// the underlying image.
        /// </summary>
        private void BlitBitmap_full(int x, int y, Bitmap bitmap)
        {
            int hw = bitmap.Width >> 1, hh = bitmap.Height >> 1;
            Color blitColor = Color.Transparent;
            Color fillColor = Color.Transparent;

            // Horizontal clipping: with brush width 10 and x = 3, hw = 5, skipW = 2 and bw = 0, so
            // brush columns from 2 onward land on canvas columns 0 to 7.
            int skipW = hw > x ? hw - x : 0;
            int bw = skipW > 0 ? 0 : x - hw;
            int bitmapStartSkipX = skipW;
            int bitmapEndSkipX = bw + bitmap.Width - skipW < _width ? bw + bitmap.Width - skipW : _width;

            // Can start negative when the brush crosses the top edge; rows above 0 are skipped but
            // both row indices still advance, keeping brush and canvas rows aligned.
            int bufferIndex = _width * (y - hh);
            int bitmapBufferIndex = 0;
            for (int j = -hh; j < hh; j++)
            {
                if (j + y >= _height)
                    break;

                if (j + y >= 0)
                {
                    int k = bufferIndex + bw;
                    int kk = bitmapBufferIndex + bitmapStartSkipX;
                    for (int i = bw; i < bitmapEndSkipX; i++)
                    {
                        byte rshift = 9;
                        byte gshift = 9;
                        byte bshift = 9;

                        bool maskAvailable = true;
                        if (_mask != null)
                        {
                            Color info = _mask.Buffer[k];
                            // A pixel takes paint only if its mask B tag matches
                            // MaskAvailabilityColor and alpha bit 0 marks it paintable.
                            maskAvailable = info.B == _maskAvailabilityColor.B && (info.A & 0x1) == 0x1;
                            rshift = info.R;
                            gshift = (byte)(info.G >> 4);
                            bshift = (byte)(info.G & 15);
                        }

                        if (maskAvailable)
                        {
                            blitColor = bitmap.Buffer[kk];
                            if (blitColor.A > DrawManager.MinAlpha)
                            {
                                // Source-over blend with the brush colour taken as already scaled
                                // by its alpha: canvas R 200 under brush R 64, alpha 128 gives iA
                                // = 127, lookup round(200 * 127 / 255) = 100, result 164. A fully
                                // opaque brush pixel simply replaces the canvas.
                                int iA = 255 - blitColor.A;
                                Color colorSurface = _colorSurface.Buffer[k];
                                if (iA != 0)
                                {
                                    colorSurface.R = (byte)(_colorMulLT[colorSurface.R, iA] + blitColor.R);
                                    colorSurface.G = (byte)(_colorMulLT[colorSurface.G, iA] + blitColor.G);
                                    colorSurface.B = (byte)(_colorMulLT[colorSurface.B, iA] + blitColor.B);
                                }
                                else
                                {
                                    colorSurface = blitColor;
                                }

                                // The unshaded blend is stored so the next stroke blends against
                                // paint, not against the darkened output.
                                _colorSurface.Buffer[k] = colorSurface;
                                fillColor = colorSurface;
                                // Same three-shift shading as FloodFill, using the shift counts
                                // read from this pixel's mask.
                                fillColor.R = (byte)((fillColor.R >> rshift) + (fillColor.R >> gshift) + (fillColor.R >> bshift));
                                fillColor.G = (byte)((fillColor.G >> rshift) + (fillColor.G >> gshift) + (fillColor.G >> bshift));
                                fillColor.B = (byte)((fillColor.B >> rshift) + (fillColor.B >> gshift) + (fillColor.B >> bshift));

                                _buffer[k] = fillColor;
                            }
                        }

                        kk++;
                        k++;
                    }
                }
                bufferIndex += _width;
                bitmapBufferIndex += bitmap.Width;
            }
        }

        /// <summary>
        /// Same centring, clipping and blend as BlitBitmap_full, without region test or shading.
        /// </summary>
        private void BlitBitmap_fast(int x, int y, Bitmap bitmap)
        {
            int hw = bitmap.Width >> 1, hh = bitmap.Height >> 1;
            Color blitColor = Color.Transparent;

            int skipW = hw > x ? hw - x : 0;
            int bw = skipW > 0 ? 0 : x - hw;
            int bitmapStartSkipX = skipW;
            int bitmapEndSkipX = bw + bitmap.Width - skipW < _width ? bw + bitmap.Width - skipW : _width;

            int bufferIndex = _width * (y - hh);
            int bitmapBufferIndex = 0;
            for (int j = -hh; j < hh; j++)
            {
                if (j + y >= _height)
                    break;

                if (j + y >= 0)
                {
                    int k = bufferIndex + bw;
                    int kk = bitmapBufferIndex + bitmapStartSkipX;
                    for (int i = bw; i < bitmapEndSkipX; i++)
                    {
                        blitColor = bitmap.Buffer[kk];
                        if (blitColor.A > DrawManager.MinAlpha)
                        {
                            int iA = 255 - blitColor.A;
                            // The buffer itself is the blend base and target; _colorSurface is
                            // left untouched.
                            Color colorSurface = _buffer[k];
                            if (iA != 0)
                            {
                                colorSurface.R = (byte)(_colorMulLT[colorSurface.R, iA] + blitColor.R);
                                colorSurface.G = (byte)(_colorMulLT[colorSurface.G, iA] + blitColor.G);
                                colorSurface.B = (byte)(_colorMulLT[colorSurface.B, iA] + blitColor.B);
                            }
                            else
                            {
                                colorSurface = blitColor;
                            }

                            _buffer[k] = colorSurface;
                        }
                        kk++;
                        k++;
                    }
                }
                bufferIndex += _width;
                bitmapBufferIndex += bitmap.Width;
            }
        }

        /// <summary>
        /// Builds the shared lookup table on the first DrawBitmap constructed; later instances
        /// reuse it.
        /// </summary>
        private void Initialize()
        {
            if (_colorMulLT == null)
            {
                _colorMulLT = new byte[256, 256];
                for (int i = 0; i < 256; i++)
                {
                    for (int j = 0; j < 256; j++)
                    {
                        // For example [200, 127] = round(99.6) = 100, so a channel of 200 keeps
                        // half its weight under a brush alpha of 128.
                        _colorMulLT[i, j] = (byte)Math.Round(i * j / 255.0f);
                    }
                }
            }
        }

        #endregion
    }
}
