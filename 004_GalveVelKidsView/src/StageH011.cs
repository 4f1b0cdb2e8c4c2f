/*
 * Runs a shape-drawing board: a scripted tutorial flies seven sprites into place, then the player
 * drags copies of 19 shape buttons from a bottom strip onto a canvas, pinches with two touches to
 * scale and rotate the selected copy, and drops a copy over the strip to remove it. Update plays
 * the tutorial queue and keeps a hand or X marker on _selectedElement, HandleInput applies pinches
 * to that same control, and the drag handlers create, select and delete copies. Update uses
 * _imageHand and _imageX every frame, so LoadControls must build them first.
 */
using GalveVel.Kids.Logic;
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;
using GalveVel.Core.Render;
using GalveVel.Core.Logic;
using GalveVel.Core.Input;
using GalveVel.Core.UI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using GalveVel.Kids.UI;
using System.Collections.Generic;
using System;

namespace GalveVel.Kids.View
{
    public class RootStageH011 : RootStageH01a
    {    
        #region Nested classes

        /// <summary>
        /// One tutorial step: Update slides ImageFrame in a straight line from StartPosition to
        /// EndPosition, then turns it until its Angle is within 0.05 of EndAngle, then sets Ended
        /// so the next step is dequeued.
        /// </summary>
        public class ShapeAnimation
        {
            public Color Color;
            public Vector2 StartPosition;
            public Vector2 EndPosition;
            public float StartScale;
            public float EndScale;
            public float StartAngle;
            public float EndAngle;
            public float Age;
            public string SpriteName;
            public bool Ended;
            /// <summary>
            /// Switched on once the frame is within 10 units of EndPosition; from then on Update
            /// turns the frame instead of moving it.
            /// </summary>
            public bool Rotating;
            public bool Scaling;
            public ImageFrame ImageFrame;

            public ShapeAnimation()
            {
                this.Ended = false;
                this.Rotating = false;
                this.Scaling = false;
            }
        }

        #endregion

        private float _tutorialAge = 0.0f;
        /// <summary>
        /// True while the tutorial plays; cleared when the closing countdown runs out, and nothing
        /// here sets it back.
        /// </summary>
        private bool _showingTutorial = true;

        private ShapeAnimation _currAnimation = null;
        private Queue<ShapeAnimation> _animations;
        private List<ImageFrame> _animationFrames;

        /// <summary>
        /// Running counter shared by tutorial frames and placed copies and incremented before each
        /// use. The first tutorial frame is therefore animation1, and later copies get
        /// PlacedElement IDs with higher numbers.
        /// </summary>
        private int _shapeIndex = 0;
        private SwipePanel _shapesPalette;
        private List<ButtonFrame> _elements;
        private List<ButtonFrame> _shapes;
        private Panel _tutorialPanel;
        private Palette _palette = new Palette();
        private Color _elementColor =  Color.White;
        private ImageFrame _imageX;
        private ImageFrame _imageHand;
        /// <summary>
        /// Per-shape offset from a control's center to where the hand or X marker sits, as
        /// fractions of the control's width and height, indexed by the control's Tag.
        /// </summary>
        private Vector2[] _shapesCenterOff;


        private Panel _shapesPanel;

        /// <summary>
        /// The one control that pinches act on and the markers follow. It is set by the tutorial or
        /// by a drag start, and cleared when a copy is deleted or the tutorial closes.
        /// </summary>
        private GameControl _selectedElement;

        private TouchCollection _touchCollection;

        /// <summary>
        /// True from the first frame with two or more touches until every touch lifts; while it is
        /// true, new drags are cancelled.
        /// </summary>
        private bool _doubleGestureStarted;
        private bool _singleGestureStarted;

        private Vector2 _refOffset;
        /// <summary>
        /// Touch spacing and direction captured on the first two-touch frame; later frames measure
        /// the gesture against these.
        /// </summary>
        private float _refScale;
        private float _refAngle;

        /// <summary>
        /// The selected control's angle and scale at that same moment; the gesture's changes are
        /// applied on top of them.
        /// </summary>
        private float _startAngle;
        private float _startScale;
        /// <summary>
        /// Limits the scaling sound to once per gesture; it is reset when all touches lift.
        /// </summary>
        private bool _scalingAudioPlayed;

        /// <summary>
        /// Above zero means the tutorial is closing: Update subtracts the elapsed time and tears
        /// the tutorial down once the value drops below zero.
        /// </summary>
        private float _tutorialCountdown;
        
        public RootStageH011(GameDirector director)
        : base(director)
        {
            _scalingAudioPlayed = false;

            _shapeIndex = 0;
            _doubleGestureStarted = false;
            _elements = new List<ButtonFrame>();
            _shapes = new List<ButtonFrame>();

            // 19 entries, one per strip button (Tag 0 to 18); unlisted shapes keep the marker at
            // the center. For index 3 on a 100 by 100 control, the marker moves 20 left and 25
            // down before rotation.
            _shapesCenterOff = new Vector2[19];
            for (int i = 0; i < 19; ++i)
                _shapesCenterOff[i] = new Vector2(0, 0);
            _shapesCenterOff[0] = new Vector2(-0.15f, 0.15f);
            _shapesCenterOff[3] = new Vector2(-0.2f, 0.25f);
            _shapesCenterOff[6] = new Vector2(-0.15f, 0.1f);
            _shapesCenterOff[9] = new Vector2(0.1f, 0.1f);
            _shapesCenterOff[13] = new Vector2(0f, 0.1f);
            _shapesCenterOff[14] = new Vector2(-0.05f, 0f);
            _shapesCenterOff[16] = new Vector2(-0.1f, 0.3f);
            _shapesCenterOff[18] = new Vector2(-0.1f, 0.1f);

            // Tutorial steps play in enqueue order, and positions are the frame's Left and Top.
            // Every step starts at Top ReferenceHeight - 90. Steps whose EndAngle is 0 finish
            // without turning if the frame's angle is already within 0.05 of 0.
            _animations = new Queue<ShapeAnimation>();
            _animationFrames = new List<ImageFrame>();
            _animations.Enqueue(new ShapeAnimation()
            {
                SpriteName = "shapes_geo5",
                StartPosition = new Vector2(1020, GameUI.ReferenceHeight - 90),
                EndPosition = new Vector2(500, 400),
                EndAngle = 0,
                Color = Color.White
            });

            _animations.Enqueue(new ShapeAnimation()
            {
                SpriteName = "shapes_geo5",
                StartPosition = new Vector2(1020, GameUI.ReferenceHeight - 90),
                EndPosition = new Vector2(650, 400),
                EndAngle = 0,
                Color = Color.White
            });

            _animations.Enqueue(new ShapeAnimation()
            {
                SpriteName = "shapes_geo4",
                StartPosition = new Vector2(800, GameUI.ReferenceHeight - 90),
                EndPosition = new Vector2(525, 300),
                EndAngle = 2.4011946f,
                Color = Color.Red
            });

            _animations.Enqueue(new ShapeAnimation()
            {
                SpriteName = "shapes_geo3",
                StartPosition = new Vector2(850, GameUI.ReferenceHeight - 90),
                EndPosition = new Vector2(250, 350),
                EndAngle = 1.3f,
                Color = Color.Green
            });

            _animations.Enqueue(new ShapeAnimation()
            {
                SpriteName = "shapes_geo2",
                StartPosition = new Vector2(250, GameUI.ReferenceHeight - 90),
                EndPosition = new Vector2(260, 470),
                EndAngle = 0,
                Color = Color.Brown
            });

            _animations.Enqueue(new ShapeAnimation()
            {
                SpriteName = "shapes_geo5",
                StartPosition = new Vector2(1020, GameUI.ReferenceHeight - 90),
                EndPosition = new Vector2(500, 500),
                EndAngle = 0,
                Color = Color.White
            });

            _animations.Enqueue(new ShapeAnimation()
            {
                SpriteName ="shapes_geo5",
                StartPosition = new Vector2(1020, GameUI.ReferenceHeight - 90),
                EndPosition = new Vector2(650, 500),
                EndAngle = 0,
                Color = Color.White
            });

            _currAnimation = null;
        }
      
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_piano";
            BackgroundColor = Color.White;

            MouseDragBegin += new EventHandler<MouseDragEventArgs>(RootStageH011_MouseDragBegin);
            MouseDragEnd += new EventHandler<MouseDragEventArgs>(RootStageH011_MouseDragEnd);
            
            base.Initialize(controllingPlayer, settings);
        }

        public override void HandleInput(InputController input)
        {
            // Any left press sets a 0.05 second countdown, so during the tutorial a tap closes it
            // a moment later; once the tutorial is over, the value is no longer read.
            if (input.IsButtonDown(MouseButton.LeftButton))
            {
                _tutorialCountdown = 0.05f;
            }

            _touchCollection = input.TouchState;

            if (_selectedElement != null)
            {

                // Once a pinch has started, dropping to a single touch freezes the control. The
                // pinch only resets when every touch lifts, so if a second touch is added again,
                // the gesture continues against the old references.
                if( !_doubleGestureStarted || 
                    _touchCollection.Count != 1)
                {
                    var pos0 = _touchCollection.Count > 0 ? _touchCollection[0].Position : Vector2.Zero;
                    var pos1 = _touchCollection.Count > 1 ? _touchCollection[1].Position : Vector2.Zero;

                    if( _touchCollection.Count > 1)
                    {
                        // On the first two-touch frame only the references are recorded; the
                        // control itself is not changed yet.
                        if(!_doubleGestureStarted)
                        {
                            _doubleGestureStarted = true;
                            
                            // Mi memorizzo la scala dell'elemento come riferimento
                            _startScale = _selectedElement.GetScaleByImageSize();

                            // Mi memorizzo l'angolo dell'elemento come riferimento
                            _startAngle = _selectedElement.Angle;

                            // Mi memorizzo la distanza tra i due punti della gesture come scala di riferimento
                            _refScale = (pos0 - pos1).Length();
                            
                            // Mi memorizzo l'angolo della gesture rispetto all'orizzontale come angolo di riferimento
                            _refAngle = MathCommon.GetAngleFromDirection(pos0 - pos1);
                        }
                        else
                        {
                            var pos = new Vector2(_selectedElement.Left, _selectedElement.Top);
                            var siz = new Vector2(_selectedElement.Width, _selectedElement.Height);

                            // Mi calcolo la distanza tra i due punti della gesture come scala corrente
                            var scale = (pos0 - pos1).Length();

                            // The new scale is the starting scale times the ratio of current to
                            // reference spacing, clamped to 0.7 to 2.3. Starting at 1.2 with
                            // touches going from 100 to 200 apart gives 2.4, clamped to 2.3; going
                            // from 100 to 50 apart gives 0.6, raised to 0.7.
                            var newScale = MathHelper.Clamp(Math.Min(2.3f, _startScale * scale / _refScale), 0.7f, 2.3f);
                            // The sound plays once the scale has moved more than 0.1 away from
                            // where the gesture began.
                            if (!_scalingAudioPlayed && Math.Abs(newScale - _startScale) > 0.1f)
                            {
                                _scalingAudioPlayed = true;
                                Audio.Play("21141_vassoio");
                            }

                            _selectedElement.AdjustSizeByImage(newScale);

                          
                            // Size is read again after the resize so the half-growth shift below
                            // can be computed: a width going from 100 to 140 moves Left 20 to the
                            // left.
                            var sizCurr = new Vector2( _selectedElement.Width, _selectedElement.Height);

                            // Aggiorno la posizione dell'elemento di modo che resti centrato rispetto alla sua posizione di inizio scaling
                            _selectedElement.Left = pos.X - (sizCurr.X - siz.X) / 2;
                            _selectedElement.Top = pos.Y - (sizCurr.Y - siz.Y) / 2;

                            // Calcolo l'angolo della gesture corrente come differenza tra l'angolo di riferimento dell'elemento
                            // e il delta angolo tra l'angolo corrente della gesture e l'angolo di riferimento della gesture
                            _selectedElement.Angle = _startAngle + MathCommon.GetAngleFromDirection(pos0 - pos1) - _refAngle;
                        }
                    }
                }
            }
            
            // With every touch lifted, the gesture state resets: the next pinch captures fresh
            // references, its sound can play again, and drags are allowed again.
            if (_touchCollection.Count == 0)
            {
                _scalingAudioPlayed = false;
                _doubleGestureStarted = false;
                _singleGestureStarted = false;
            }

            base.HandleInput(input);
        }
        
        public override void Update(GameTime gameTime)
        {
            float totalSeconds = (float)gameTime.TotalGameTime.TotalSeconds;
            float elapsedSeconds = (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (_showingTutorial)
            {
                _tutorialAge += elapsedSeconds;

                // Closing phase: once the countdown drops below zero, the selection is cleared,
                // the tutorial ends, and the dark overlay and every tutorial frame are removed
                // from the UI.
                if (_tutorialCountdown > 0)
                {
                    _tutorialCountdown -= elapsedSeconds;
                    if (_tutorialCountdown < 0)
                    {
                        _selectedElement = null;
                        _showingTutorial = false;
                        UI.Controls.Remove(_tutorialPanel);
                        foreach (ImageFrame i in _animationFrames)
                            UI.Controls.Remove(i);
                    }
                }
                else
                { 
                    // Start the next step when none is running or the last one ended; an empty
                    // queue instead starts a 3 second countdown before the tutorial closes.
                    if (_currAnimation == null || _currAnimation.Ended)
                    {
                        if (_animations.Count == 0)
                        {
                            _tutorialCountdown = 3;
                        }
                        else
                        { 
                            _currAnimation = _animations.Dequeue();
                            // Incremented before use, so the first step's frame gets ID animation1
                            // and Tag 1.
                            _shapeIndex++;

                            ImageFrame ifr = new ImageFrame();
                            ifr.Image = _currAnimation.SpriteName;
                            ifr.AdjustSizeByImage(1.2f);
                            ifr.ImageColor = _currAnimation.Color;
                            ifr.ID = String.Format("animation{0}", _shapeIndex);
                            ifr.Tag = _shapeIndex.ToString();
                            _currAnimation.ImageFrame = ifr;
                            
                            UI.Controls.Add(ifr);
                            _animationFrames.Add(ifr);

                            // Selecting the tutorial frame makes the hand marker follow it while
                            // it moves.
                            _selectedElement = _currAnimation.ImageFrame;
                            _selectedElement.Tag = _currAnimation.ImageFrame.Tag;
                        }
                    }

                    if (_currAnimation != null && !_currAnimation.Ended)
                    {
                        if (!_currAnimation.Rotating)
                        { 
                            _currAnimation.Age += elapsedSeconds;
                            var dir = _currAnimation.EndPosition - _currAnimation.StartPosition;
                            dir.Normalize();
                            var dist = (_currAnimation.EndPosition - _currAnimation.StartPosition).Length();
                            // Distance travelled is Age times 20000 times this frame's elapsed
                            // time, capped at the full distance. At a steady 60 frames per second,
                            // after half a second that is 0.5 × 20000 / 60, about 167 units.
                            var newPos = _currAnimation.StartPosition + dir * Math.Min(_currAnimation.Age * 20000 * elapsedSeconds, dist);
                            _currAnimation.ImageFrame.Left = newPos.X;
                            _currAnimation.ImageFrame.Top = newPos.Y;

                            // A 10 unit tolerance ends the slide, and the cap on distance keeps
                            // the frame from going past the end point.
                            if ((newPos - _currAnimation.EndPosition).Length() < 10)
                            {
                                _currAnimation.Rotating = true;
                            }
                        }
                        else if(Math.Abs(_currAnimation.ImageFrame.Angle - _currAnimation.EndAngle) > 0.05f)
                        {
                            _currAnimation.ImageFrame.Angle += elapsedSeconds;
                            _currAnimation.ImageFrame.AdjustSizeByImage(1.2f + _currAnimation.ImageFrame.Angle / 3);
                        }
                        else
                        {
                            _currAnimation.Ended = true;
                        }
                    }
                }
            }

            // Hand opacity pulses: Sin gives -1 to 1, (s + 1) / 4 maps that to 0 to 0.5, and
            // adding 0.5 gives 0.5 to 1.0, repeating about every 2.09 seconds. Opacity is 0 when
            // nothing is selected.
            _imageHand.Trasparency = _selectedElement != null ? (((float)Math.Sin(totalSeconds * 3) + 1) / 4) + 0.5f : 0;

            if (_selectedElement != null)
            {
                // Tag must parse to an index into _shapesCenterOff, from 0 to 18.
                int index = int.Parse(_selectedElement.Tag);
                
                Vector2 off = new Vector2(_selectedElement.Width * _shapesCenterOff[index].X, _selectedElement.Height * _shapesCenterOff[index].Y);
                // The offset is scaled by the control's current size and rotated with it, so the
                // marker stays on the same spot of the shape as it is scaled or turned.
                off = MathCommon.Rotate2DVector(off, _selectedElement.Angle);

                // Over the strip, the X replaces the hand to show that letting go will delete the
                // copy; whichever marker shows sits one layer in front of the control.
                if (HasToDeleted(_selectedElement))
                {
                    _imageX.ImageColor = Color.White;
                    _imageX.Center(_selectedElement.Rectangle.Center);
                    _imageX.Left += off.X;
                    _imageX.Top += off.Y;
                    _imageX.RenderDepth = LayerDepth.GetAdjacentZ(_selectedElement.RenderDepth, AdjacentDepth.Front);
                    _imageHand.ImageColor = Color.Transparent;
                }
                else
                { 
                    _imageHand.ImageColor = Color.White;
                    _imageHand.Center(_selectedElement.Rectangle.Center);
                    _imageHand.Left += off.X;
                    _imageHand.Top += off.Y;
                    _imageHand.RenderDepth = LayerDepth.GetAdjacentZ(_selectedElement.RenderDepth, AdjacentDepth.Front);
                    _imageX.ImageColor = Color.Transparent;
                }
            }
            else
            {
                _imageHand.ImageColor = Color.Transparent;
                _imageX.ImageColor = Color.Transparent;
            }
            
            base.Update(gameTime);
        }

        public override void Prepare()
        {
            base.Prepare();
        }
             
        public override void LoadControls()
        {
            // Full-screen canvas; placed copies are added to its Controls when a drag starts from
            // the strip.
            _shapesPanel = new Panel();
            _shapesPanel.ID = "ShapesPanel";
            _shapesPanel.Width = GameUI.ReferenceWidth;
            _shapesPanel.Height = GameUI.ReferenceHeight;
            _shapesPanel.Image = "dot_1";
            _shapesPanel.ImageColor = Color.Beige;
            UI.Controls.Add(_shapesPanel);

            _imageX = new ImageFrame();
            _imageX.ID = "imageX";
            _imageX.Image = "shapes_x";
            _imageX.AdjustSizeByImage(0.7f);
            UI.Controls.Add(_imageX);

            _imageHand = new ImageFrame();
            _imageHand.ID = "imageHand";
            _imageHand.Image = "shapes_hand";
            _imageHand.AdjustSizeByImage(0.45f);
            UI.Controls.Add(_imageHand);

            _palette = new Palette(0.7f);
            _palette.Style = PaletteStyle.DoubleLine;
            _palette.Layout = ControlLayout.Portrait;
            _palette.BackColor = new Color(235, 235, 210);
            _palette.ID = "Palette";
            _palette.ChangeColor += new EventHandler<EventArgs>(Palette_ChangeColor);
            UI.Controls.Add(_palette);

            // Bottom strip holding the 19 shape buttons, 110 tall across the full width.
            // HasToDeleted compares against its Top, so dropping a copy back onto the strip
            // deletes it.
            _shapesPalette = new SwipePanel();
            _shapesPalette.ID = "ShapesPalette";
            _shapesPalette.ResistancePower = 1.5f;
            _shapesPalette.ResistanceLinear = 1;
            _shapesPalette.Width = GameUI.ReferenceWidth;
            _shapesPalette.Height = 110;
            _shapesPalette.FrameSize = new SizeF(220, 110);
            _shapesPalette.Image = "dot_1";
            _shapesPalette.ImageColor = Color.Black * 0.75f;
            _shapesPalette.FrameSpacing = 4;
            _shapesPalette.SwipeMode = SwipeMode.Flowing;
            _shapesPalette.IsTitleVisible = false;
                  
            _shapesPalette.Move(GameUI.Location(ViewLocation.CenterBottom, 0, -_shapesPalette.Height));
            UI.Controls.Add(_shapesPalette);

            // Button i shows shapes_geo(i + 1) and carries Tag i, which its copies inherit and
            // which indexes _shapesCenterOff; each button goes into both UI.Controls and the
            // strip.
            for (int i = 0; i < 19; ++i)
            {              
                PushingButton s = new PushingButton();
                s.Image = String.Format("shapes_geo{0}", i + 1);
                s.ID = s.Image;
                s.Tag = i.ToString();
                s.AdjustSizeByImage(0.9f);
                UI.Controls.Add(s);
                _shapesPalette.Controls.Add(s);
            }
       
            // Dark overlay shown during the tutorial and removed when the closing countdown
            // expires.
            _tutorialPanel = new Panel();
            _tutorialPanel.ID = "TutorialPanel";
            _tutorialPanel.Width = GameUI.ReferenceWidth;
            _tutorialPanel.Height = GameUI.ReferenceHeight;
            _tutorialPanel.Image = "dot_1";
            _tutorialPanel.ImageColor = Color.Black * 0.5f;
            UI.Controls.Add(_tutorialPanel);

            base.LoadControls();
        }

        /// <summary>
        /// True when the control's vertical center is below the strip's top edge. With the strip at
        /// Top 600, a control at Top 560 and Height 100 has its center at 610 and counts as over
        /// the strip.
        /// </summary>
        private bool HasToDeleted(GameControl shape)
        {
            return shape.Top + (shape.Height / 2) > _shapesPalette.Top;
        }
        
        void RootStageH011_MouseDragBegin(object sender, MouseDragEventArgs e)
        {
            var isFromPalette = _shapesPalette.Controls.Contains(e.Control);
            var isAlreadyOnSurface = e.Control.ID.StartsWith("PlacedElement");

            // Drags are refused while a pinch is running, so the second touch cannot start one.
            if (_doubleGestureStarted)
            {
                e.Cancel = true;
                return;
            }
            e.Cancel = false;

            // A drag from the strip never moves the button itself. Instead, a copy sized by image
            // at 1.2 is centered on it, tinted with the current colour, given the same Tag and
            // swapped into e.Control, so the drag carries the copy.
            if (isFromPalette)
            {
                _shapeIndex++;
                ButtonFrame br = new ButtonFrame();
                br.ID = String.Format("PlacedElement{0}", _shapeIndex);
                br.Image = e.Control.Image;
                br.AdjustSizeByImage(1.2f);
                br.Center(e.Control.Rectangle.Center);
                // The strip's own Left and Top are added because the button's position is
                // measured inside the strip.
                br.Left += e.Control.Container.Left;
                br.Top += e.Control.Container.Top;
                br.ImageColor = _elementColor;
                br.Tag = e.Control.Tag;
                e.Control = br;
                _selectedElement = e.Control;

                _elements.Add(br);
                _shapesPanel.Controls.Add(br);

                Audio.Play("21141_pacman");
            }
            else if (isAlreadyOnSurface)
            {
                Audio.Play("21141_pasticciniCadenti");
                _selectedElement = e.Control;
                e.Control.ImageColor = _elementColor;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Dropping with the control's center over the strip removes the control from the list, the
        /// canvas and the UI, and clears the selection; any other drop just plays a sound.
        /// </summary>
        void RootStageH011_MouseDragEnd(object sender, MouseDragEventArgs e)
        {
            e.Cancel = true;
            e.Action = MouseDropAction.Nothing;

            if (HasToDeleted(e.Control))
            {
                _selectedElement = null;
                _elements.Remove(e.Control as ButtonFrame);
                _shapesPanel.Controls.Remove(e.Control);
                UI.Controls.Remove(e.Control);
            }
            else
            {
                Audio.Play("scroll");
            }
        }

        /// <summary>
        /// The chosen colour tints every strip button and every copy made or picked up later;
        /// copies already placed keep their colour until picked up again.
        /// </summary>
        void Palette_ChangeColor(object sender, EventArgs e)
        {
            _elementColor = _palette.SelectedColor;

            foreach (GameControl s in _shapesPalette.Controls)
            {
                s.ImageColor = _elementColor;
            }

            Audio.Play("clickScelta");
        }
    }

    /// <summary>
    /// Concrete stage that adds nothing to RootStageH011.
    /// </summary>
    public class StageH0111 : RootStageH011
    {
        #region Ctor

        public StageH0111(GameDirector director)
        : base(director)
        { }

        #endregion
    }
}
