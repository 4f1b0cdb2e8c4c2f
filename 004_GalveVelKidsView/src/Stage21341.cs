/*
 * Runs a portrait brick activity in which number bricks slide toward a ten-unit base brick.
 * Dragging along Y over the moving brick pushes it flush against one end of the base. _map is a 10
 * by 10 occupancy grid indexed [position, row], with row 9 lying against the base.
 * FindNextPlacingRow picks the landing row and with it _stopAnchor; Update moves the brick until
 * it passes that stop, then writes its cells into _map. A full row triggers ShiftPlacingRow, which
 * removes that row's bricks and moves the rows above down one. Reset clears everything when no
 * free row remains or row 0 fills at both ends. Placed bricks carry their row number as a text
 * Tag, which both shifting and Reset rely on.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Input;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GalveVel.Kids.View
{
    public class Stage21341 : RootStage2134
    {
        #region Constants and Fields

        /// <summary>
        /// Slide speed per second, converted through GameUI.ToRelative each frame.
        /// </summary>
        protected const float BRICK_SPEED = 150.0f;
        /// <summary>
        /// A brick of size s is BRICK_UNIT * s wide and BRICK_UNIT high, so the 600-wide base
        /// equals ten units.
        /// </summary>
        protected const float BRICK_UNIT = 60;
        
        /// <summary>
        /// Both the grid size and the total a row must reach; rows and positions run 0 to 9.
        /// </summary>
        protected const int MAX_ROWS = 10;

        /// <summary>
        /// Occupancy grid as _map[position, row], where 1 means used; row 9 lies against the base
        /// and row 0 is farthest away.
        /// </summary>
        protected int[,] _map;

        protected int _brickID;

        protected Button _baseBrick;
        protected Button _currentBrick;
        protected Button _lastBrick;

        protected CanvasPanel _canvas;

        /// <summary>
        /// Update snaps the moving brick here once its anchor X passes this X.
        /// </summary>
        protected Vector2 _stopAnchor;

        protected int _brickRows;
        /// <summary>
        /// True only while the pointer is over the moving brick; HandleInput shifts the brick only
        /// then.
        /// </summary>
        protected bool _moveBrick;
        protected int _currentSize;
        protected int _lastSize;
        /// <summary>
        /// Row the moving brick will land in, or -1 when none is chosen; a landed brick takes this
        /// value as its Tag.
        /// </summary>
        protected int _placingRow;
        protected int _lastPlacingRow;
        protected int _errors;
        protected int _helps;

        /// <summary>
        /// Milliseconds until the next spawn; starting at 0 makes the first brick appear on the
        /// first Update with elapsed time.
        /// </summary>
        protected float _newBrickInterval;

        #endregion

        #region Constructors

        public Stage21341(GameDirector director)
            : base(director)
        {
            _map = new int[MAX_ROWS, MAX_ROWS];
            _placingRow = -1;
            _lastPlacingRow = -1;
        }

        #endregion

        #region Game Overrides

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme";
            this.IsLandscape = false;
            this.BackgroundImage = "Chapters/Chapter13/Backgrounds/back_21341";
            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _baseBrick = new Button();
            _baseBrick.ID = "BaseBrick{0}";
            _baseBrick.Width = 600;
            _baseBrick.Height = BRICK_UNIT;
            _baseBrick.Text = "10";
            _baseBrick.Image = "21441_regolo10";
            // "BaseBrick" is not in the row-number list that ShiftPlacingRow and Reset match, so
            // the base is never moved or removed.
            _baseBrick.Tag = "BaseBrick";
            _baseBrick.IsEnabled = false;
            this.UI.Controls.Add(_baseBrick);

            base.LoadControls();
        }

        public override void HandleInput(InputController input)
        {
            float yDelta = 0;
            if (input.IsButtonDown(MouseButton.LeftButton))
                yDelta = input.CursorDelta.Y;
            // Only a drag of more than 10 along Y while over the brick moves it; dir is then +1 or
            // -1.
            if (Math.Abs(yDelta) > 10 && _moveBrick)
            {
                float dir = yDelta > 0 ? 1 : -1;
                // Puts the brick flush with one end of the base: a base half width of 300 and a
                // 4-unit brick of half width 120 put its center 180 to that side of the base's
                // center.
                float yTop =
                    _baseBrick.Rectangle.Center.Y +
                    _baseBrick.HalfSize.Width * dir +
                    _currentBrick.HalfSize.Width * -dir;
                float anchorY =
                    yTop -
                    _currentBrick.HalfSize.Height;
                // Runs only when the brick actually changes side, so repeated drags the same way
                // play no sound.
                if (_currentBrick.Top != anchorY)
                {
                    _currentBrick.Top = anchorY;
                    FindNextPlacingRow((int)dir);

                    Vector2 relStop = GameUI.Location(ViewLocation.CenterBottom, -(_baseBrick.Height + 50), 0);
                    // The stop moves one brick height farther per row away from the base: row 9
                    // stops 60 beyond the base position, row 0 stops 600 beyond it.
                    relStop += new Vector2(-_baseBrick.Height * (MAX_ROWS - _placingRow), 0);
                    _stopAnchor = GetAnchorFromRelative(relStop.X, yTop);

                    Audio.Play("213_giroRegolo");
                }
            }

            base.HandleInput(input);
        }

        public override void Update(GameTime gameTime)
        {
            // Spawning and moving happen only while _brickRows is below MAX_ROWS.
            if (_brickRows < MAX_ROWS)
            {
                //Spawn new brick if it's time
                if (_currentBrick == null)
                {
                    _newBrickInterval -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (_newBrickInterval < 0)
                    {
                        _newBrickInterval = 1200;

                        int s = 0;
                        // After a start or Reset, _currentSize is 0 and the size is fully random.
                        if (_currentSize == 0)
                        {
                            s = Randomizer.RandomInt(1, 9);
                            _lastSize = s;
                        }
                        else
                        {
                            // Because && binds tighter than ||, this loops while s is 0 or, for at
                            // most MAX_ROWS tries, s equals the current size. A try draws a random
                            // size only on an odd _brickID, with 70% chance, while _helps is 0.
                            // Otherwise it takes the complement MAX_ROWS - _lastSize and counts a
                            // help, and _helps wraps to 0 after 2.
                            for (int i = 0; s == _currentSize && i < MAX_ROWS || s == 0; i++)
                            {
                                bool c = (_brickID % 2 != 0 &&
                                    Randomizer.WithP(0.7f) &&
                                    _helps == 0);
                                s = c ? Randomizer.RandomInt(1, 9) : MAX_ROWS - _lastSize;
                                if (!c)
                                    _helps += 1;
                                if (_helps > 2)
                                    _helps = 0;
                            }

                            // _lastSize takes the outgoing size only after the loop, so the
                            // complement comes from the brick before the current one: after sizes
                            // 3 then 7, the next complement is 10 - 3 = 7.
                            _lastSize = _currentSize ;
                        }

                        Vector2 relDock = GameUI.Location(ViewLocation.CenterTop, 30);
                        Vector2 anchorDock = GetAnchorFromRelative(relDock.X, relDock.Y);
                        Button b = new Button();
                        // Pre-increment makes the first ID Brick1, so _brickID counts spawned
                        // bricks and its parity drives the random choice above.
                        b.ID = string.Format("Brick{0}", ++_brickID);
                        b.Width = BRICK_UNIT * s;
                        b.Height = BRICK_UNIT;
                        b.Text = s.ToString();
                        b.Font = "floraless0";
                        b.Image = string.Format("21441_regolo{0}", s);
                        // The hover handlers enable dragging and are detached when the brick
                        // lands.
                        b.MouseOver += Brick_MouseOver;
                        b.MouseOut += Brick_MouseOut;
                        this.UI.Controls.Add(b);
                        AnchorControl(b, anchorDock.X, anchorDock.Y);

                        _currentBrick = b;
                        _currentSize = s;

                        Audio.Play("213_regoloScende");
                    }
                }
                //Otherwise just move it
                else
                {
                    // At BRICK_SPEED a 1/60 s frame moves 2.5 before conversion to relative units.
                    _currentBrick.Translate(
                        GameUI.ToRelative(BRICK_SPEED * (float)gameTime.ElapsedGameTime.TotalSeconds), 0);
                    Vector2 anchor = this.GetAnchorFromControl(_currentBrick);
                    if (anchor.X > _stopAnchor.X)
                    {
                        AnchorControl(_currentBrick, _stopAnchor.X, _stopAnchor.Y);
                        // The landing row becomes the Tag as text ("-1" when no row was chosen),
                        // which ShiftPlacingRow and Reset use to find placed bricks.
                        _currentBrick.Tag = _placingRow.ToString();
                        _currentBrick.IsEnabled = false;
                        _currentBrick.MouseOver -= Brick_MouseOver;
                        _currentBrick.MouseOut -= Brick_MouseOut;
                        _lastBrick = _currentBrick;                        
                        _currentBrick = null;
                        _moveBrick = false;

                        bool level = false;
                        bool firstReset = false;

                        if (_placingRow != -1)
                        {
                            // A stop with positive Y fills cells from 0; otherwise the brick fills
                            // the last _currentSize cells, e.g. size 3 fills cells 7 to 9.
                            int x = _stopAnchor.Y > 0 ? 0 : 9;
                            int m = x == 0 ? 0 : MAX_ROWS - _currentSize;
                            for (int i = 0; i < _currentSize; i++)
                                _map[m + i, _placingRow] = 1;
                            int s = 0;
                            for (int i = 0; i < MAX_ROWS; i++)
                                s += _map[i, _placingRow];
                            // Ten used cells means the row sums to 10, and ShiftPlacingRow clears
                            // it.
                            if (s == MAX_ROWS)
                            {
                                // start level
                                level = true;
                                ShiftPlacingRow();                                                                                              
                            }
                        }
                        else
                        {
                            // first row
                            int row = 9;
                            // Scans from row 9 toward row 0 for the first row with no used cells
                            // and marks that whole row used. If the scan ends at row 0 or below,
                            // firstReset is set instead. Example: with rows 9 to 5 used and row 4
                            // empty, row 4 is filled.
                            for (int sum = 1; sum != 0; )
                            {
                                sum = 0;
                                for (int i = 0; i < MAX_ROWS; i++)
                                    sum += _map[i, row];
                                if (sum == 0)
                                    break;
                                row--;
                                if (row < 0)
                                    break;
                            }
                            if (row > 0)
                            {
                                for (int i = 0; i < MAX_ROWS; i++)
                                    _map[i, row] = 1;
                            }
                            else
                            {
                                firstReset = true;
                            }
                        }

                        // Resets when no row was free or row 0 is used at both ends without being
                        // complete. Otherwise, a landing with no row, or a row used at both ends
                        // but not full, counts as an error. The -1 test comes first so _map is
                        // never indexed with -1.
                        if (firstReset ||
                            _map[0, 0] != 0 && _map[9, 0] != 0 && !level)
                        {
                            Reset();
                        }
                        else if (_placingRow == -1 || 
                            (_map[0, _placingRow] != 0 && _map[9, _placingRow] != 0 && !level))
                        {
                            _errors++;
                        }

                        _lastPlacingRow = _placingRow;

                        // Direction 0 checks both ends of the whole width to pick the next brick's
                        // default stop. _placingRow is then cleared, so a brick that is never
                        // dragged lands with row -1 and takes the whole-row branch above.
                        FindNextPlacingRow(0);

                        Vector2 relStop = GameUI.Location(ViewLocation.CenterBottom, -(_baseBrick.Height + 50), 0);
                        relStop += new Vector2(-_baseBrick.Height * (MAX_ROWS - _placingRow), 0);
                        _stopAnchor = GetAnchorFromRelative(relStop.X, relStop.Y); 
                        _placingRow = -1;

                        Audio.Play("213_regoloAppoggia");
                    }
                }
            }

            base.Update(gameTime);
        }

        #endregion

        #region Private Methods

        protected override GoalStatus CheckGoalStatus()
        {
            return GoalStatus.ContinuePlaying;
        }

        protected override void LayoutControls()
        {
            // Places the base and sets the first stop one brick height beyond it, matching row 9.
            Vector2 relBase = GameUI.Location(ViewLocation.CenterBottom, -(_baseBrick.Height + 50), 0);
            Vector2 anchorBase = GetAnchorFromRelative(relBase.X, relBase.Y);
            this.AnchorControl(_baseBrick, anchorBase.X, anchorBase.Y);
            relBase += new Vector2(-_baseBrick.Height, 0);
            _stopAnchor = GetAnchorFromRelative(relBase.X, relBase.Y);

            base.LayoutControls();
        }

        /// <summary>
        /// Walks from row -1 while the next row's two checked cells are free, leaving the last free
        /// row, or -1 if row 0 is blocked. Direction 0 checks cells 0 and 9, 1 checks 0 and size -
        /// 1, and any other value checks the ends of the last size cells; cells between the ends
        /// are not checked. Example: size 3, direction 1 and cell 0 of row 9 used give row 8.
        /// </summary>
        private void FindNextPlacingRow(int direction)
        {
            _placingRow = -1;
            int from = 0;
            int to = MAX_ROWS - 1;
            switch (direction)
            {
                case 0:
                    break;
                case 1:
                    from = 0;
                    to = _currentSize - 1;
                    break;
                default:
                    from = MAX_ROWS - _currentSize;
                    to = from + _currentSize - 1;
                    break;
            }
            bool done = true;
            while (done && _placingRow < MAX_ROWS)
            {
                if (_map[from, _placingRow + 1] != 0 || _map[to, _placingRow + 1] != 0)
                {
                    done = false;
                    break;
                }

                _placingRow++;

                if (_placingRow == MAX_ROWS - 1)
                    break;
            }
        }

        /// <summary>
        /// Moves each row above _placingRow down one in _map, overwriting the full row and leaving
        /// row 0 empty; nothing moves when row 0 itself is full.
        /// </summary>
        private void ShiftPlacingRow()
        {
            if (_placingRow == 0)
                return;
            int i = _placingRow;
            while (i != 0)
            {
                i--;
                for (int j = 0; j < MAX_ROWS; j++)
                    _map[j, i + 1] = _map[j, i];
                for (int j = 0; j < MAX_ROWS; j++)
                    _map[j, i] = 0;
            }

            Vector2 anchorShift = GetAnchorFromControl(_lastBrick);
            // A control whose Tag appears in this list is a placed brick; the loop runs backward
            // so RemoveAt keeps lower indexes valid.
            string allBrickIds = "9 8 7 6 5 4 3 2 1 0 -1";
            for (int i1 = this.UI.Controls.Count - 1; i1 >= 0; i1--)
            {
                GameControl c = this.UI.Controls[i1];
                if (!string.IsNullOrWhiteSpace(c.Tag) && allBrickIds.Contains(c.Tag))
                {
                    int ri = 0;
                    if (int.TryParse(c.Tag, out ri))
                    {
                        // Bricks of the full row are removed, while bricks in rows above move one
                        // brick height toward the base and their Tag goes up by one. A brick
                        // tagged -1 moves only if it lies no farther along X than the brick just
                        // placed.
                        if (ri == _placingRow)
                            this.UI.Controls.RemoveAt(i1);
                        else if (ri < _placingRow)
                        {
                            Vector2 anchorBase = GetAnchorFromControl(c);
                            Vector2 relMove = GetRelativeFromAnchor(anchorBase.X, anchorBase.Y);
                            if (ri != -1 || !(anchorBase.X > anchorShift.X))
                            {
                                relMove += new Vector2(_baseBrick.Height, 0);
                                anchorBase = GetAnchorFromRelative(relMove.X, relMove.Y);
                                this.AnchorControl(c, anchorBase.X, anchorBase.Y);
                                int cri = int.Parse(c.Tag);
                                c.Tag = (cri + 1).ToString();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the grid and all placed bricks and sets _currentSize to 0, so the next spawn uses
        /// a fully random size.
        /// </summary>
        void Reset()
        {
            _currentSize = 0;
            _placingRow = -1;

            for (int i = 0; i < MAX_ROWS; i++)
            {
                for (int j = 0; j < MAX_ROWS; j++)
                {
                    _map[j, i] = 0;
                }
            }

            string allBrickIds = "9 8 7 6 5 4 3 2 1 0 -1";
            for (int i1 = this.UI.Controls.Count - 1; i1 >= 0; i1--)
            {
                GameControl c = this.UI.Controls[i1];
                if (!string.IsNullOrWhiteSpace(c.Tag))
                {
                    if (allBrickIds.Contains(c.Tag))
                        this.UI.Controls.RemoveAt(i1);
                    else if (allBrickIds.StartsWith("ErrorFrame"))
                        this.UI.Controls.RemoveAt(i1);
                }
            }
        }

        void Brick_MouseOver(object sender, EventArgs e)
        {
            _moveBrick = true;
        }

        void Brick_MouseOut(object sender, EventArgs e)
        {
            _moveBrick = false;
        }

        /// <summary>
        /// Draws a red 200-pixel vertical line at the stop position and prints the grid at x = 400,
        /// one row every 30 pixels as ten digits, e.g. 1110000000.
        /// </summary>
        void Canvas_Render(object sender, CanvasRenderEventArgs e)
        {
            SpriteBatch spriteBatch = e.SpriteBatch;

            Vector2 pos = GameUI.ToAbsolute(GetRelativeFromAnchor(_stopAnchor.X, _stopAnchor.Y));
            spriteBatch.DrawLine(new[]
            {
                pos + new Vector2(0, -100),
                pos + new Vector2(0, 100),
            }, Color.Red, 2);

            Vector2 p = new Vector2(400, 30);
            for (int i = 0; i < MAX_ROWS; i++)
            {
                string t = null;
                for (int j = 0; j < MAX_ROWS; j++)
                    t += _map[j, i];
                spriteBatch.DrawString(e.SpriteFont, t, p, Color.White, 1, e.RenderDepth);
                p.Y += 30;
            }
        }

        #endregion
    }
}
