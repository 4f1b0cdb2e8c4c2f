/*
 * Runs a colouring puzzle in which the child picks a brush colour from buttons and fills areas of
 * a drawing by clicking. Each left click made while no UI control is active fills the area under
 * the cursor. IsCompleted then samples fixed points per shape and compares their colour with that
 * shape's target colour. A fill that adds no matching point is queued as a WrongMove and painted
 * back to white about 0.65 seconds later, unless the area was recoloured meanwhile. Subclasses set
 * _anchor, _scale, the brush image, colours and sample points in LayoutControls before calling
 * this LayoutControls, and success is reported half a second after every point matches.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.Input;
using GalveVel.Core.View;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
    public class RootStage2162 : RootStage216
    {
        /// <summary>
        /// A wrong fill that waits to be erased. Once Countdown drops below zero, the area under
        /// Point is painted back to white if it still shows FilledColor.
        /// </summary>
        public class WrongMove
        {
            /// <summary>
            /// Seconds left before the erase; Update subtracts each frame's elapsed time.
            /// </summary>
            public float Countdown;
            public Vector2 Point;
            public UInt16 FilledColor;

            public WrongMove(Vector2 eraseColorPoint)
            {
                this.Countdown = 0.65f;
                this.Point = eraseColorPoint;
            }
        }

        /// <summary>
        /// Wrong fills still waiting to be erased; Update walks this list each frame and removes
        /// entries whose countdown has run out.
        /// </summary>
        protected List<WrongMove> _wrongMoves;
        protected bool _youSucceded;
        protected List<PushingButton> _buttons;
        protected string[] _buttonImage;
        protected PaintBrush _paintBrush;
        protected Vector2 _anchor;
        protected float _scale;
        protected Vector2[] _buttonsPos;
        /// <summary>
        /// Set by Suspend so that the next Resume refreshes the brush image exactly once.
        /// </summary>
        protected bool _mustRefresh;
        protected bool _isCompleted;
        /// <summary>
        /// Seconds since the puzzle was completed; CheckGoalStatus reports success once it passes
        /// 0.5.
        /// </summary>
        protected float _completedTime;
        protected int _shapesCount;
        protected ImageFrame _overlay;
        protected string _overlaySprite;
        protected Vector2 _overlayPos;
        protected float _overlayScale;

        /// <summary>
        /// _points, _brushColors and _areaColors share an index: entry i holds the sample points,
        /// the colour button i puts on the brush, and the 16-bit colour those points must show.
        /// Only indexes below _shapesCount (4) are checked, so index 4 is never tested.
        /// </summary>
        protected List<Vector2>[] _points;
        protected Color[] _brushColors;
        protected UInt16[] _areaColors;

        protected int _totalAreasCount;
        /// <summary>
        /// Number of sample points, across all shapes, that matched their target at the last
        /// IsCompleted call; Update compares it before and after a fill to tell a right fill from a
        /// wrong one.
        /// </summary>
        protected int _correctAreasCount;

        public RootStage2162(GameDirector director)
            :base(director)
        {
            _wrongMoves = new List<WrongMove>();
            _shapesCount = 4;
            _completedTime = 0;
            _isCompleted = false;
            _youSucceded = false;
            _buttons = new List<PushingButton>();
            _paintBrush = new PaintBrush();
            _completedTime = 0;
            _brushColors = new Color[5];
            _areaColors = new UInt16[5];
            _points = new List<Vector2>[5];
            for (int i = 0; i < 5; i++)
            {
                _points[i] = new List<Vector2>();
            }

            _buttonImage = new string[]{
                "2162_quadrato",
                "2162_cerchio",
                "2162_rettangolo",
                "2162_triangolo",
            };
            _buttonsPos = new Vector2[]{
                new Vector2(-245, -130),
                new Vector2(-334, -170),
                new Vector2(-301, -20),
                new Vector2(-273, 118),
            };
        }

        public override void LoadControls()
        {
            _overlay = new ImageFrame();
            _overlay.ID = "Overlay";
            this.UI.Controls.Add(_overlay);
            _overlay.IsEnabled = false;

            _paintBrush = new PaintBrush();
            _paintBrush.ID = "PaintBrush";
            _paintBrush.Left = 0;
            _paintBrush.Top = 0;
            this.UI.Controls.Add(_paintBrush);

            for (int i = 0; i < 5; i++)
            {
                var button = new PushingButton();
                // The index is the first character of the ID; Button_Click parses it back to pick
                // _brushColors[i].
                button.ID = i + "button";
                button.IsEnabled = false;
                button.Click += this.Button_Click;
                this.UI.Controls.Add(button);
                _buttons.Add(button);
            }
            base.LoadControls();
        }
        public override void UnloadContent()
        {
            _paintBrush.Flush();
            base.UnloadContent();
        }

        public override void Resume()
        {
            if (_mustRefresh)
            {
                _mustRefresh = false;
                _paintBrush.Refresh();
            }
            base.Resume();
        }

        public override void Suspend()
        {
            _mustRefresh = true;
            base.Suspend();
        }
        
        public override void Prepare()
        {
            base.Prepare();
        }

        public override void Close()
        {
            _paintBrush.Flush();
            base.Close();
        }

        public override void HandleInput(GalveVel.Core.Input.InputController input)
        {
            base.HandleInput(input);
        }
        public override void Update(GameTime gameTime)
        {
            InputController input = GameContext.Current.Input;
            
            float timeElapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Clicks paint only when no UI control is active, so pressing a colour button does not
            // also fill the drawing.
            if (input.IsButtonPress(MouseButton.LeftButton) && this.UI.ActiveControl == null)
            {
                // Snapshot of the match count before the fill; IsCompleted below recomputes it,
                // and a larger value means the fill covered at least one more target point.
                int curResult = _correctAreasCount;
                // Filling happens first so the completion check and the colour lookups below see
                // the new paint; a count of zero skips both the sounds and the wrong-move queue.
                int count = _paintBrush.FillCursorArea();
                if (!_isCompleted)
                {
                    _isCompleted = this.IsCompleted();
                    if (_isCompleted)
                    {
                        Audio.Play("216_vittoria");
                    }
                }
                if (count > 0)
                {
                    if (_correctAreasCount > curResult)
                        Audio.Play("216_coloroDisegno");
                    else
                    {
                        // The colour now under the cursor is the one just painted; the later erase
                        // only happens if the area still shows it.
                        WrongMove move = new WrongMove(input.CursorPosition);
                        move.FilledColor = _paintBrush.GetViewportColor(move.Point);
                        _wrongMoves.Add(move);
                        Audio.Play("216_coloroSbagliato");
                    }
                }
            }

            // Walking backwards lets finished entries be removed without shifting the entries not
            // yet visited.
            for (int j = _wrongMoves.Count; j > 0; j--)
            {
                var wrongMove = _wrongMoves[j - 1];
                if (wrongMove.Countdown > 0)
                {
                    // Example: at 60 frames per second each frame takes about 0.0167 s, so the
                    // 0.65 s countdown runs out after about 39 frames.
                    wrongMove.Countdown -= timeElapsed;
                    if (wrongMove.Countdown < 0)
                    {
                        // Erasing uses the same fill routine with white, then restores the colour
                        // the child picked. An area refilled since the wrong move is left as is.
                        if (_paintBrush.GetViewportColor(wrongMove.Point) == wrongMove.FilledColor)
                        {
                            Color originColor = _paintBrush.BrushColor;
                            _paintBrush.BrushColor = Color.White;
                            _paintBrush.FillArea(wrongMove.Point);
                            _paintBrush.BrushColor = originColor;
                        }
                        _wrongMoves.Remove(wrongMove);
                    }
                }
            }

            if (_isCompleted)
                _completedTime += (float)gameTime.ElapsedGameTime.TotalSeconds;

            base.Update(gameTime);
        }

        protected override GalveVel.Kids.Logic.GoalStatus CheckGoalStatus()
        {
            // _completedTime grows only after _isCompleted is set, so success comes just over half
            // a second after the completing fill.
            if(_completedTime > 0.5f)
                return Kids.Logic.GoalStatus.YouSucceeded;
            
            return Logic.GoalStatus.ContinuePlaying;
        }

        protected override void LayoutControls()
        {
            // The brush sits at _anchor and is scaled by _scale times the display factor, so
            // subclasses must set both before calling this method.
            _paintBrush.Anchor(_displayScaleFactor, _anchor);
            _paintBrush.Scale = new Vector2(_scale * _displayScaleFactor);

            if (!String.IsNullOrEmpty(_overlaySprite))
            {
                _overlayScale = _scale;
                _overlayPos = _anchor;            
                this.AnchorControl(
                    _overlay, "",
                    _overlayScale, 0,
                    _overlayPos.X, _overlayPos.Y,
                    _overlaySprite, true
                );
            }

            // Only the first _buttonImage.Length (4) buttons get an image, a position from the
            // matching _buttonsPos entry and scale 0.9, and only those are enabled.
            for(int i = 0; i < _buttonImage.Length; i++)
            {
                this.AnchorControl(
                    _buttons[i], "",
                    0.9f, 0,
                    _buttonsPos[i].X, _buttonsPos[i].Y,
                    _buttonImage[i], true
                );
                _buttons[i].IsEnabled = true;
            }
            
            base.LayoutControls();
        }

        private bool IsCompleted()
        {
            // The count is reset and rebuilt on each call. A shape passes only when every one of
            // its points matches, and the result is true only when all _shapesCount shapes pass.
            // Example: if 4 of a shape's 5 points match, 4 is added to the count but res becomes
            // false.
            _correctAreasCount = 0;
            bool res = true;
            for (int shape = 0; shape < _shapesCount; shape++)
            {
                bool shapeIsValid = true;
                foreach (var point in _points[shape])
                {
                    UInt16 colorResult = _paintBrush.GetColor(point);
                    bool isMatch = SurfaceHelper.Color16Match(colorResult, _areaColors[shape]);
                    shapeIsValid &= isMatch;
                    if (isMatch)
                        _correctAreasCount++;
                }
                res &= shapeIsValid;
            }
            return res;
        }

        private void Button_Click(object sender, EventArgs e)
        {
            // Example: the ID "2button" gives "2", so the brush takes _brushColors[2].
            int brushId = Int32.Parse((sender as GameControl).ID.Substring(0, 1));
            _paintBrush.BrushColor = _brushColors[brushId];
            
            Audio.Play("216_clickScelta");
        }
    }
}
