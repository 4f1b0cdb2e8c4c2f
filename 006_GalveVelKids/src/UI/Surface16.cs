/*
 * Keeps an editable 16-bit Bgra4444 pixel buffer for painting, with dot, line and flood-fill
 * drawing, a four-slot undo history and two textures that take turns receiving the buffer.
 * SetSurface must run first: it sizes the buffer, textures and undo slots, and LoadImage ignores
 * images of any other size. Drawing calls write only to the buffer and set a dirty flag. Render
 * uploads the buffer when that flag is set, while LoadImage and Clear upload at once. Calling
 * SetRestorePoint before an edit and Undo after it moves snapshots through the rotating slot order
 * kept in _undoIndexes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core;
using GalveVel.Core.Render;

namespace GalveVel.Kids.UI
{
    public class Surface16 : IDisposable
    {
       

        /// <summary>
        /// Flips on every upload to choose which of the two textures receives the buffer.
        /// </summary>
        bool _textureSwap;
        /// <summary>
        /// Dirty flag, set by the drawing calls and Undo and cleared by ReloadTexture. SetPixel
        /// leaves it alone, so call Refresh after direct writes.
        /// </summary>
        bool _bufferUpdated;
        /// <summary>
        /// Brush mask of falloff values, from about 0.94 near the centre down to 0 at the corners.
        /// DrawDot compares each value against the thickness.
        /// </summary>
        float[,] _dot;
        int _dotSize;


        /// <summary>
        /// Pixels are stored row-major at index width*y + x, one ushort per Bgra4444 pixel.
        /// </summary>
        ushort[] _buffer;

        /// <summary>
        /// A fixed pool of snapshot arrays. _undoIndexes orders them, with slot [0] the newest
        /// restore point and the last slot the oldest.
        /// </summary>
        List<ushort[]> _undoBuffers;
        int[] _undoIndexes;
        /// <summary>
        /// The number of restore points Undo can still apply, capped at the pool size.
        /// </summary>
        int _avaiableUndoSteps;

        int _bufferWidth;
        int _bufferHeight;

        /// <summary>
        /// The texture last written by ReloadTexture and returned by XTexture2D. It is null until
        /// the first upload.
        /// </summary>
        XTexture2D _texture;
        XTexture2D _texture_0;
        XTexture2D _texture_1;

        public Surface16()
        {
            this._undoBuffers = new List<ushort[]>();

            this._bufferHeight = 0;
            this._bufferWidth = 0;
            this._avaiableUndoSteps = 0;

            this._dotSize = 18;

            // Cache a dot pattern in a quadratic matrix with sides of '_dotSize'.
            // This pattern will not be updated after that.
            this._dot = new Single[_dotSize, _dotSize];

            // With size 18, middle is 8.5, so the centre falls between cells. Each value is 1
            // minus the cell's distance to the centre divided by the corner distance 8.5·√2 ≈
            // 12.02. A corner cell gets 0 and the four central cells about 0.94.
            Single middle = ((Single)_dotSize - 1.0f) / 2.0f;

            for (Int32 i = 0; i < _dotSize; ++i)
                for (Int32 j = 0; j < _dotSize; ++j)
                {
                    this._dot[i, j] = 1.0f -
                       (Single)Math.Sqrt((j - middle) * (j - middle) + (i - middle) * (i - middle)) /
                       (Single)(middle * Math.Sqrt(2.0f));
                }
        }

        #region Public Properties

        public Boolean Initialized { get { return this._buffer != null && this._buffer.Length > 0; } }

        public XTexture2D XTexture2D {  get { return this._texture; } }

        #endregion

        #region Public Methods

        public void SetBlackWhite()
        {
            SurfaceHelper.SetBlackWhite(ref this._buffer, this._buffer.Length);
            this._bufferUpdated = true;
        }

        public void LoadImage(Texture2D image)
        {
            // A size mismatch returns silently, leaving the buffer and texture unchanged.
            if (image.Width != this._bufferWidth || image.Height != this._bufferHeight)
                return;

            // Color images are converted per pixel by SurfaceHelper. Bgra4444 images are read
            // straight into the buffer since they share its format. Any other format throws.
            if (image.Format == SurfaceFormat.Color)
            {
                var data = new Color[image.Width * image.Height];
                image.GetData<Color>(data);
                SurfaceHelper.ConvertBufferColorTo16(data, ref this._buffer, this._buffer.Length);
            } 
            else
            if (image.Format == SurfaceFormat.Bgra4444)
                image.GetData<ushort>(this._buffer);
            else
                throw new InvalidOperationException("SurfaceFormat is not supported.");

            // Uploads at once instead of waiting for Render.
            this.ReloadTexture();
        }

        public void SetSurface(int width, int height)
        {           
            this._bufferWidth = width;
            this._bufferHeight = height;

            // Two same-size textures let ReloadTexture alternate between them.
            this._texture_0 = new XTexture2D();
            this._texture_0.Texture2D = new Texture2D(GameContext.Current.GraphicsDevice, width, height, false, SurfaceFormat.Bgra4444);

            this._texture_1 = new XTexture2D();
            this._texture_1.Texture2D = new Texture2D(GameContext.Current.GraphicsDevice, width, height, false, SurfaceFormat.Bgra4444);

            this._buffer = new UInt16[width * height];

            var numberOfUndoBuffers = 4;
            this._undoBuffers.Clear();            
            for (Int32 i = 0; i < numberOfUndoBuffers; i++)
                this._undoBuffers.Add(new UInt16[width * height]);

            this._undoIndexes = new Int32[this._undoBuffers.Count];

            // Every undo slot starts as a copy of the fresh buffer, and the slot order starts as
            // 0,1,2,3.
            for (Int32 i = 0; i < this._undoBuffers.Count; i++)
            {
                System.Buffer.BlockCopy(this._buffer, 0, this._undoBuffers[i], 0, height * width * sizeof(UInt16));
                this._undoIndexes[i] = i;
            }
                
        }

        public void ReloadTexture()
        {
            // Example: the first call flips false to true and writes _texture_0, and the next call
            // writes _texture_1. XTexture2D returns whichever was just written.
            this._bufferUpdated = false;
            this._textureSwap = !this._textureSwap;

            if (this._textureSwap)
            {
                this._texture_0.Texture2D.SetData<UInt16>(this._buffer);
                this._texture = this._texture_0;
            }
            else
            {
                this._texture_1.Texture2D.SetData<UInt16>(this._buffer);
                this._texture = this._texture_1;
            }
        }

        /// <summary>
        /// Uploads only when the buffer is marked dirty, so several edits before one call cost a
        /// single upload.
        /// </summary>
        public void Render()
        {
            if (this._bufferUpdated)
                this.ReloadTexture();
        }

        public void Refresh()
        {
            this._bufferUpdated = true;
        }

        public void Dispose()
        {
            // _undoBuffers ends up null here, so the object can't be set up again with SetSurface
            // after disposal.
            this._buffer = null;

            this._undoBuffers.Clear();
            this._undoBuffers = null;

            if (this._texture_0 != null && this._texture_0.Texture2D != null)
            {
                this._texture_0.Texture2D.Dispose();
                this._texture_0.Texture2D = null;
                this._texture_0 = null;
            }

            if (this._texture_1 != null && this._texture_1.Texture2D != null)
            {
                this._texture_1.Texture2D.Dispose();
                this._texture_1.Texture2D = null;
                this._texture_1 = null;
            }

            // Forces a full garbage collection on every call.
            System.GC.Collect();
        }

        #endregion

        #region Pixel Manipulation

        public void SetRestorePoint()
        {
            if (this._undoBuffers.Count < 1)
                return;

            // Counts up to the pool size. Past four restore points the oldest is overwritten and
            // the count stays at 4.
            this._avaiableUndoSteps += this._avaiableUndoSteps < this._undoBuffers.Count ? 1 : 0;

            // Rotates the order right so the oldest slot becomes [0] and receives the current
            // buffer. For example, [0,1,2,3] becomes [3,0,1,2] and array 3 is overwritten.
            Int32 temp = this._undoIndexes[this._undoBuffers.Count - 1];

            for (Int32 i = this._undoIndexes.Length - 1; i > 0; i--)
            {
                this._undoIndexes[i] = this._undoIndexes[i - 1];
            }
            this._undoIndexes[0] = temp;

            System.Buffer.BlockCopy(this._buffer, 0, this._undoBuffers[this._undoIndexes[0]], 0, this._buffer.Length * sizeof(UInt16));
        }

        public void Undo()
        {
            if (this._avaiableUndoSteps == 0)
                return;

            this._avaiableUndoSteps--;

            // Copies the newest snapshot back, then rotates left so the next older one becomes
            // [0]: [3,0,1,2] returns to [0,1,2,3]. The texture changes on the next Render.
            System.Buffer.BlockCopy(this._undoBuffers[this._undoIndexes[0]], 0, this._buffer, 0, this._buffer.Length * sizeof(UInt16));

            Int32 temp = this._undoIndexes[0];

            for (Int32 i = 0; i < this._undoIndexes.Length - 1; i++)
            {
                this._undoIndexes[i] = this._undoIndexes[i + 1];
            }

            this._undoIndexes[this._undoIndexes.Length - 1] = temp;

            this._bufferUpdated = true;
        }

        public void Clear(Color color)
        {
            // Fills the buffer through SurfaceHelper and uploads at once. The undo history is left
            // untouched.
            SurfaceHelper.ClearBuffer(ref this._buffer, color, this._buffer.Length);

            this.ReloadTexture();
        }

        public UInt16 GetPixel(int x, int y)
        {
            // No bounds check here: an x past the edge wraps into a neighbouring row and an index
            // outside the array throws, so test IsValidPoint first.
            return this._buffer[this._bufferWidth * y + x];
        }

        public Boolean IsValidPoint(int x, int y)
        {
            return x >= 0 && y >= 0 && x < this._bufferWidth && y < this._bufferHeight;
        }

        public Int16 GetPixelAlpha(int x, int y)
        {
            // Returns 0 if transparent, 15 if opaque.
            return (short)(_buffer[_bufferWidth * y + x] >> 12);
        }

        public void SetPixel(int x, int y, UInt16 color)
        {
            // Writes without marking the buffer dirty, so call Refresh or another drawing call
            // before Render.
            this._buffer[this._bufferWidth * y + x] = color;
        }

        public void DrawDot(int x, int y, UInt16 color, float thickness = 0.6f)
        {
            this._bufferUpdated = true;

            // Inverts thickness into a mask threshold: a cell is painted when its _dot value
            // exceeds 1 - thickness. The default 0.6 gives threshold 0.4, which keeps cells within
            // about 7.2 of the centre (0.6 × 12.02), a round dot. A thickness of 0 paints nothing,
            // since no mask value reaches 1.
            thickness = 1.0f - thickness;
            int brushRadius = this._dotSize / 2;

            // Offsets run from -9 to 8, so the 18×18 mask covers x-9..x+8 and y-9..y+8. Rows and
            // columns at 0 or past the surface edge are skipped, so index 0 is never painted.
            for (int j = -brushRadius; j < +brushRadius; j++)      // y
            {
                if (j + y <= 0 || j + y >= this._bufferHeight)
                    continue;

                // The row offset uses the surface width.
                int v = this._bufferWidth * (j + y);

                for (int i = -brushRadius; i < +brushRadius; i++)  // x
                {
                    if (this._dot[j + brushRadius, i + brushRadius] <= thickness)
                        continue;

                    if (i + x <= 0 || i + x >= this._bufferWidth)
                        continue;

                    // Overwrites the pixel with the solid colour, with no blending.
                    this._buffer[v + (i + x)] = color;
                }
            }
        }

        public void DrawLine(Vector2 start, Vector2 end, UInt16 color, float thickness)
        {
            this._bufferUpdated = true;

            // The endpoints are truncated to integers and then stepped with an integer error term,
            // stamping one dot per step.
            var x = (int)start.X;
            var y = (int)start.Y;

            var x2 = (int)end.X;
            var y2 = (int)end.Y;

            int w = x2 - x;
            int h = y2 - y;
            int dx1 = 0, dy1 = 0, dx2 = 0, dy2 = 0;
            if (w < 0) dx1 = -1; else if (w > 0) dx1 = 1;
            if (h < 0) dy1 = -1; else if (h > 0) dy1 = 1;
            if (w < 0) dx2 = -1; else if (w > 0) dx2 = 1;
            int longest = Math.Abs(w);
            int shortest = Math.Abs(h);
            // When the line is at least as tall as it is wide (equal included), the axes swap:
            // every step moves one in y, and x moves only when the error term overflows.
            if (!(longest > shortest))
            {
                longest = Math.Abs(h);
                shortest = Math.Abs(w);
                if (h < 0) dy2 = -1; else if (h > 0) dy2 = 1;
                dx2 = 0;
            }
            // Example (0,0)→(4,2): longest is 4, shortest is 2 and numerator starts at 2. Dots
            // land at (0,0), (1,1), (2,1), (3,2) and (4,2), which is longest+1 dots ending on the
            // end point. A zero-length line draws one dot.
            int numerator = longest >> 1;
            for (int i = 0; i <= longest; i++)
            {
                DrawDot(x, y, color, thickness);
                numerator += shortest;
                if (!(numerator < longest))
                {
                    numerator -= longest;
                    x += dx1;
                    y += dy1;
                }
                else
                {
                    x += dx2;
                    y += dy2;
                }
            }
        }

        public int FloodFill(Point pt, UInt16 targetColor, UInt16 replacementColor)
        {
            // A start point outside the surface returns 0 without marking the buffer dirty.
            if (pt.X < 0 || pt.Y < 0 || pt.X > this._bufferWidth - 1 || pt.Y > this._bufferHeight - 1)
                return 0;

            // Pixels count that are affected.
            int count = 0;

            // My black zone may have not closed sections so those areas are not necessarily
            // enclosed in a polygon, therefore we might want to atleast make sure flood fill
            // does not overflow the bounds

            this._bufferUpdated = true;

            // This queue is used as a first-come first-served queue to keep points that need to
            // be checked for being colorable.
            Queue<Point> checkQueue = new Queue<Point>();

            checkQueue.Enqueue(pt);

            // Check queue that contains all horizontal pixels to be flood filled.
            while (checkQueue.Count > 0)
            {
                // The same point can be queued several times, so each dequeued point is tested
                // again. The loop ends only once painted pixels stop passing IsColorable against
                // targetColor.
                Point pixel = checkQueue.Dequeue();

                if (SurfaceHelper.IsColorable(this.GetPixel(pixel.X, pixel.Y), targetColor))
                {
                    // The westward scan starts at the dequeued pixel and the eastward one at the
                    // next column, so the two meet without overlap. The conditions X > 0 and X <
                    // width - 1 mean the first and last columns are never filled.
                    Point pixelWest = pixel;
                    Point pixelEast = new Point(pixel.X + 1, pixel.Y);

                    // move west flood filling and adding new points to queue
                    while (pixelWest.X > 0  && 
                           SurfaceHelper.IsColorable(this.GetPixel(pixelWest.X, pixelWest.Y), targetColor))
                    {
                        // count rises once per painted pixel and becomes the return value.
                        count++;
                        this.SetPixel(pixelWest.X, pixelWest.Y, replacementColor);

                        // add next pixel above to queue
                        if (pixelWest.Y > 0 && SurfaceHelper.IsColorable(this.GetPixel(pixelWest.X, pixelWest.Y - 1), targetColor))
                            checkQueue.Enqueue(new Point(pixelWest.X, pixelWest.Y - 1));

                        // add next pixel below to queue
                        if (pixelWest.Y < this._bufferHeight - 1 && 
                            SurfaceHelper.IsColorable(this.GetPixel(pixelWest.X, pixelWest.Y + 1), targetColor))
                            checkQueue.Enqueue(new Point(pixelWest.X, pixelWest.Y + 1));

                        pixelWest.X = pixelWest.X - 1;
                    }

                    // move east flood filling and adding new points to queue
                    while (pixelEast.X < this._bufferWidth - 1 && 
                           SurfaceHelper.IsColorable(this.GetPixel(pixelEast.X, pixelEast.Y), targetColor))
                    {
                        count++;
                        this.SetPixel(pixelEast.X, pixelEast.Y, replacementColor);

                        if (pixelEast.Y > 0 && 
                            SurfaceHelper.IsColorable(this.GetPixel(pixelEast.X, pixelEast.Y - 1), targetColor))
                            checkQueue.Enqueue(new Point(pixelEast.X, pixelEast.Y - 1));

                        if (pixelEast.Y < this._bufferHeight - 1 && 
                            SurfaceHelper.IsColorable(this.GetPixel(pixelEast.X, pixelEast.Y + 1), targetColor))
                            checkQueue.Enqueue(new Point(pixelEast.X, pixelEast.Y + 1));

                        pixelEast.X = pixelEast.X + 1;
                    }

                }
            }
            // Returns the number of pixels painted, which is 0 when the start pixel wasn't
            // colorable.
            return count;
        }

        #endregion
    }
}
