/*
 * Runs a painting screen. LoadControls builds the canvas panel, popup tool and brush palettes, a
 * color picker, a size slider and, when a pen device is in use, a mode button, then gives the
 * panel's pixel buffer to a DrawManager. Each frame, HandleInput reads keyboard shortcuts and the
 * left-button state, tracking the cursor, a four-point position history and a smoothed stroke
 * angle. Update then reads those fields to draw curves, spray, or flood fill, and hides the UI
 * during long strokes. The palette and picker handlers change the mode, pattern and color that
 * later SetTool calls send to the DrawManager. LoadControls has to run before HandleInput and
 * Update, and HandleInput before Update in each frame, because Update uses the press, down and
 * release flags that HandleInput sets.
 */
using System;
using System.Linq;
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Input;
using GalveVel.Core.Logic;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.UI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GalveVel.Kids.Logic
{
    /// <summary>
    /// Holds both the tool state (mode, pattern, color, size, opacity) and the per-frame cursor
    /// state. HandleInput writes the cursor fields and Update reads them later in the same frame.
    /// </summary>
    public class PaintbrushWindow
    {
        bool _hasDrawMask;
        public bool HasDrawMask
        {
            get { return _hasDrawMask; }
            set { _hasDrawMask = value; }
        }

        /// <summary>
        /// Read only once, in LoadControls. True puts a bucket (fill) button in the tool palette's
        /// third slot; false puts a trash button there that clears the canvas to white. Changing it
        /// after LoadControls does not change the palette.
        /// </summary>
        bool _hasBucketTool;
        public bool HasBucketTool
        {
            get { return _hasBucketTool; }
            set { _hasBucketTool = value; }
        }

        /// <summary>
        /// Update and every click handler call into this without a null check, so it has to be
        /// assigned before any input is processed.
        /// </summary>
        AudioHandler _audio;
        public AudioHandler Audio
        {
            get { return _audio; }
            set { _audio = value; }
        }

        /// <summary>
        /// Image that LoadControls loads into the draw panel. When it is null or empty, no image is
        /// loaded and _drawScale keeps the value chosen from the device size and speed.
        /// </summary>
        protected string _drawFilename;
        public string DrawFilename
        {
            get { return _drawFilename; }
            set { _drawFilename = value; }
        }

        // Drawing related
        DrawManager _drawManager;
        DrawPanel _drawPanel;

        /// <summary>
        /// Chooses which branch of Update's switch runs for cursor input. Angled shares the Brush
        /// and Rubber branch there.
        /// </summary>
        DrawMode _drawMode;
        /// <summary>
        /// Factor set in LoadControls that converts normalized pattern sizes into draw-image units.
        /// GetPatternSize multiplies every size by it, so it must be set before any size is
        /// computed.
        /// </summary>
        float _drawScale;
        
        /// <summary>
        /// Only read when PenManager.IsUsingPen. PenSize lets the pen value drive the size;
        /// PenOpacity lets it drive opacity while the slider drives the size.
        /// </summary>
        BelsaRelMode _belsarelMode;
        NativeButton _belsarelModeButton;

        /// <summary>
        /// Set once the stroke sound has been started with Play; after that, fast strokes call
        /// Resume on the same sound instead of starting it again.
        /// </summary>
        bool _strokeAudioPlayed;
        /// <summary>
        /// An empty value turns the stroke sound off. The tool palette handler sets it to the brush
        /// sound for brush, the rubber sound for rubber, and empty for every other tool.
        /// </summary>
        string _strokeAudioName;

        DrawingPattern _penBrush;
        float _penAngle;
        Color _penColor;
        /// <summary>
        /// Always holds a result of GetPatternSize, so _drawScale is already applied. In pen mode
        /// it is also rounded to steps of 0.08.
        /// </summary>
        float _penSize;
        /// <summary>
        /// Normalized lower and upper bounds, 0.2 and 0.7, set in LoadControls. GetPatternSize maps
        /// 0..1 onto this range before scaling.
        /// </summary>
        float _penSizeMin;
        float _penSizeMax;
        /// <summary>
        /// Multiplies _penColor when a pen is in use, and is rounded to steps of 0.1. Mouse strokes
        /// leave it at its current value.
        /// </summary>
        float _penOpacity;
        /// <summary>
        /// Keeps the leftover fraction from frame to frame, so frames too short for a whole spot
        /// still count. For example, at 600 spots/s and 1/60 s per frame, 10 spots are added each
        /// frame.
        /// </summary>
        float _spraySpotsCountF; // Fractional count of number of spot of spray
        float _sprayDensity; // spots/second (The more high means more performance but less quality)

        // UI related        
        PopupPanel _brushPalette1;
        PopupPanel _brushPalette2;
        PopupPanel _toolPalette;
        NativeButton _toolPaletteButton;
        NativeButton _pauseButton;        
        SizeSlider _slider;
        ColorPicker _colorPicker;

        /// <summary>
        /// Edge and level flags for the left button. HandleInput refreshes them on every call, and
        /// Update only reads them.
        /// </summary>
        bool _isCursorReleased;
        bool _isCursorDown;
        bool _isCursorPress;
        /// <summary>
        /// While false, the next moving sample takes its raw direction as the pen angle instead of
        /// easing toward it. A button release clears it.
        /// </summary>
        bool _penAngleInitialized;
        bool _isCursorMoving;
        /// <summary>
        /// Pen coordinates on the draw panel. HandleInput treats an X of zero or less as off the
        /// canvas, while Update acts whenever X is at least 0.
        /// </summary>
        Point _cursorPosition;
        Point _prevCursorPosition;
        /// <summary>
        /// Four points, newest first, that are passed to DrawCurve. Index 0 is the current position
        /// and index 3 the oldest.
        /// </summary>
        Point[] _lastDrawPositions;
        /// <summary>
        /// Seconds the left button has been held. Update hides the UI once this reaches 1.3 and
        /// resets it to 0 while the button is up.
        /// </summary>
        float _cursorDownTime;

        /// <summary>
        /// Sets defaults only. No controls and no draw manager exist until LoadControls runs, so
        /// HasBucketTool and DrawFilename can still be changed between construction and that call.
        /// </summary>
        public PaintbrushWindow()
        {
            _penOpacity = 1.0f;
            _belsarelMode = BelsaRelMode.PenSize;

            _hasDrawMask = true;
            _hasBucketTool = true;

            _drawFilename = "Images/draw00.png";
        }

        public void LoadControls(UserInterface UI)
        {
            // Load draw manager
            _drawManager = new DrawManager();
            // The manager is loaded before GetDeviceSpeed, because that method may call
            // ComputeDeviceSpeed on it when no speed is stored.
            _drawManager.LoadManager();
            
            // GetDeviceSpeed returns 0 for a device labelled slow and 1 for fast.
            var deviceSpeed = this.GetDeviceSpeed();

            // Calculate conversion scale from draw image to device image
            var referenceSize = new Vector2(1024, 800);
            // Center times two gives the viewport size as a vector. For example, a 2048x1536
            // viewport gives a ratio of (2, 1.92), whose larger component, 2, becomes scaleToFit.
            var deviceSize = GameContext.Current.Viewport.Bounds.Center.ToVector2() * 2;
            var sizeRatio = deviceSize / referenceSize;
            // The Math.Max with 1 keeps screens smaller than the reference from enlarging the
            // scale. For example, 800x600 gives a ratio of about (0.78, 0.75), so scaleToFit stays
            // 1.
            var scaleToFit = Math.Max(1, sizeRatio.Max());
            bool lowDpi768 = deviceSize == new Vector2(1024, 768);

            // An exact 1024x768 screen and a slow device both get 0.75 / scaleToFit; all others
            // get 1 / scaleToFit. For example, 1024x768 gives a ratio of (1, 0.96), so scaleToFit
            // is 1 and the scale is 0.75.
            if (lowDpi768) 
                _drawScale = 0.75f / scaleToFit;
            else if (deviceSpeed == 0)
                _drawScale = 0.75f / scaleToFit;
            else
                _drawScale = 1.0f / scaleToFit;

            // Init the main drawing panel
            _drawPanel = new DrawPanel();
            _drawPanel.ID = "NativeCanvas";
            _drawPanel.Width = GameUI.ReferenceWidth;
            _drawPanel.Height = GameUI.ReferenceHeight;
            _drawPanel.BackgroundColor = Color.Black;
            _drawPanel.Center(GameUI.Location(ViewLocation.CenterMiddle, Vector2.Zero));
            // CreateFromImage returns the scale to use, which replaces the value derived from the
            // device.
            if (!string.IsNullOrEmpty(_drawFilename))
                _drawScale = _drawPanel.CreateFromImage(_drawFilename, _drawScale);            
            UI.Controls.Add(_drawPanel);

            // Create the tool palette button
            _toolPaletteButton = new NativeButton();
            _toolPaletteButton.ID = "toolButton";
            _toolPaletteButton.Image = "button_bag";
            _toolPaletteButton.AdjustSizeByImage(0.75f);
            // Centers the button so its edges sit 15 units in from the left and bottom of the
            // screen.
            _toolPaletteButton.Center(GameUI.Location(ViewLocation.LeftBottom, _toolPaletteButton.Width / 2 + 15, -_toolPaletteButton.Height / 2 - 15));
            _toolPaletteButton.ClickSound = "sound_choice0";
            _toolPaletteButton.Click += ToolPaletteButton_Click;
            UI.Controls.Add(_toolPaletteButton);

            // Create the tools popup
            _toolPalette = new PopupPanel();

            _toolPalette.ID = "toolPalette";
            // Placed just above the tool button and opening upward, so it unfolds from the button
            // that toggles it.
            _toolPalette.Center(GameUI.Location(
                ViewLocation.LeftBottom,
                _toolPaletteButton.Width / 2 + 3,
                -(_toolPaletteButton.Height * 1.75f) - 18));
            _toolPalette.ButtonClick += ToolPalette_ButtonClick;
            _toolPalette.ButtonScale = 0.7f;
            _toolPalette.Pan = 3;
            _toolPalette.Direction = PopupPanel.PopupDirection.ToTop;

            // The command strings given to AddButton are the values ToolPalette_ButtonClick
            // switches on. The palette has five buttons, and the third one depends on
            // HasBucketTool.
            _toolPalette.AddButton("button_save", "save");
            _toolPalette.AddButton("button_rubber", "rubber");
            if (_hasBucketTool)
                _toolPalette.AddButton("button_bucket", "bucket");
            else
                _toolPalette.AddButton("button_trash", "trash");
            _toolPalette.AddButton("button_spray", "spray");
            _toolPalette.AddButton("button_brush", "brush");

            _toolPalette.Sound = "sound_toolPopup0";

            UI.Controls.Add(_toolPalette);

            // Create the brush palettes
            _brushPalette1 = new PopupPanel();
            _brushPalette1.ID = "BrushPalette1";
            _brushPalette1.Center(GameUI.Location(
                ViewLocation.LeftBottom,
                _toolPaletteButton.Width * 1.75f + 30,
                -(_toolPaletteButton.Height * 7.2f) - 6));
            _brushPalette1.ButtonClick += BrushPalette_ButtonClick;
            _brushPalette1.ButtonScale = 1.0f;
            _brushPalette1.Pan = 15;
            _brushPalette1.Direction = PopupPanel.PopupDirection.ToRight;

            _brushPalette1.AddButton("button_marker", "marker");
            _brushPalette1.AddButton("button_brush2", "brush2");
            _brushPalette1.AddButton("button_brush3", "brush3");
            _brushPalette1.AddButton("button_brush4", "brush4");

            _brushPalette1.Sound = "sound_toolPopup1";

            UI.Controls.Add(_brushPalette1);

            _brushPalette2 = new PopupPanel();
            _brushPalette2.ID = "BrushPalette2";
            _brushPalette2.Center(GameUI.Location(
                ViewLocation.LeftBottom,
                _toolPaletteButton.Width * 1.75f + 30,
                -(_toolPaletteButton.Height * 6.0f) - 6));
            _brushPalette2.ButtonClick += BrushPalette_ButtonClick;
            _brushPalette2.ButtonScale = 1.0f;
            _brushPalette2.Pan = 15;
            _brushPalette2.Direction = PopupPanel.PopupDirection.ToRight;

            _brushPalette2.AddButton("button_pen", "pen");
            _brushPalette2.AddButton("button_brush1", "brush1");
            _brushPalette2.AddButton("button_brush5", "brush5");
            _brushPalette2.AddButton("button_brush6", "brush6");

            _brushPalette2.Sound = "sound_toolPopup1";

            UI.Controls.Add(_brushPalette2);

            // Each Command has to match a case in ColorPicker_ButtonClick, which maps it to an RGB
            // color. A command with no matching case leaves the current color unchanged.
            var colorItems=new ColorItem[] {
                new ColorItem { Image="pen_green1", Command = "pen_green1" },
                new ColorItem { Image="pen_green2", Command = "pen_green2" },
                new ColorItem { Image="pen_green3", Command = "pen_green3" },
                new ColorItem { Image="pen_green4", Command = "pen_green4" },
                new ColorItem { Image="pen_green5", Command = "pen_green5" },
                new ColorItem { Image="pen_green6", Command = "pen_green6" },
                new ColorItem { Image="pen_green7", Command = "pen_green7" },
                new ColorItem { Image="pen_green8", Command = "pen_green8" },
                new ColorItem { Image="pen_green9", Command = "pen_green9" },
                new ColorItem { Image="pen_green10", Command = "pen_green10" },
                new ColorItem { Image="pen_yellow1", Command = "pen_yellow1" },
                new ColorItem { Image="pen_yellow2", Command = "pen_yellow2" },
                new ColorItem { Image="pen_yellow3", Command = "pen_yellow3" },
                new ColorItem { Image="pen_yellow4", Command = "pen_yellow4" },
                new ColorItem { Image="pen_yellow5", Command = "pen_yellow5" },
                new ColorItem { Image="pen_orange1", Command = "pen_orange1" },
                new ColorItem { Image="pen_orange2", Command = "pen_orange2" },
                new ColorItem { Image="pen_red1", Command = "pen_red1" },
                new ColorItem { Image="pen_red2", Command = "pen_red2" },
                new ColorItem { Image="pen_brown1", Command = "pen_brown1" },
                new ColorItem { Image="pen_brown2", Command = "pen_brown2" },
                new ColorItem { Image="pen_brown3", Command = "pen_brown3" },
                new ColorItem { Image="pen_brown6", Command = "pen_brown6" },
                new ColorItem { Image="pen_brown4", Command = "pen_brown4" },
                new ColorItem { Image="pen_brown5", Command = "pen_brown5" },
                new ColorItem { Image="pen_brown7", Command = "pen_brown7" },
                new ColorItem { Image="pen_darkPurple1", Command = "pen_darkPurple1" },
                new ColorItem { Image="pen_darkPurple2", Command = "pen_darkPurple2" },
                new ColorItem { Image="pen_black", Command = "pen_black" },
                new ColorItem { Image="pen_blue1", Command = "pen_blue1" },
                new ColorItem { Image="pen_blue2", Command = "pen_blue2" },
                new ColorItem { Image="pen_blue3", Command = "pen_blue3" },
                new ColorItem { Image="pen_blue4", Command = "pen_blue4" },
                new ColorItem { Image="pen_blue5", Command = "pen_blue5" },
                new ColorItem { Image="pen_blue6", Command = "pen_blue6" },
                new ColorItem { Image="pen_blue7", Command = "pen_blue7" },
                new ColorItem { Image="pen_blue8", Command = "pen_blue8" },
                new ColorItem { Image="pen_blue9", Command = "pen_blue9" },
                new ColorItem { Image="pen_blue10", Command = "pen_blue10" },
                new ColorItem { Image="pen_white", Command = "pen_white" },
                new ColorItem { Image="pen_gray", Command = "pen_gray" },
                new ColorItem { Image="pen_pink1", Command = "pen_pink1" },
                new ColorItem { Image="pen_pink2", Command = "pen_pink2" },
                new ColorItem { Image="pen_pink3", Command = "pen_pink3" },
                new ColorItem { Image="pen_pink5", Command = "pen_pink5" },
                new ColorItem { Image="pen_pink4", Command = "pen_pink4" },
                new ColorItem { Image="pen_purple1", Command = "pen_purple1" },
                new ColorItem { Image="pen_purple2", Command = "pen_purple2" },
                new ColorItem { Image="pen_purple3", Command = "pen_purple3" },
                new ColorItem { Image="pen_purple4", Command = "pen_purple4" },
                new ColorItem { Image="pen_purple5", Command = "pen_purple5" },
                new ColorItem { Image="pen_purple6", Command = "pen_purple6" }
              };

            // Create the pause button
            _pauseButton = new NativeButton();
            _pauseButton.ID = "BackButton";
            _pauseButton.Image = "button_pause";
            _pauseButton.ClickSound = "click1";
            _pauseButton.AdjustSizeByImage(0.6f);
            // Only asks the active view to pause. When there is no active view, the click does
            // nothing.
            _pauseButton.Click += (s, e) =>
            {
                if (GameContext.Current.Director.ActiveView != null)
                    GameContext.Current.Director.ActiveView.QueryAction(DirectorAction.Pause);
            };
            _pauseButton.Move(10, 10);
            UI.Controls.Add(_pauseButton);

            // Create the color picker
            _colorPicker = new ColorPicker();
            _colorPicker.ID = "ColorPicker";
            _colorPicker.Width = 86;
            _colorPicker.Height = GameUI.ReferenceHeight;
            // A full-height strip, 86 units wide, aligned to the right edge and centered
            // vertically.
            _colorPicker.Move(GameUI.Location(ViewLocation.RightMiddle, -_colorPicker.Width, -_colorPicker.Height / 2));
            _colorPicker.AddColorItems(colorItems);
            _colorPicker.ColorSelected += ColorPicker_ButtonClick;
            UI.Controls.Add(_colorPicker);

            // Create the size slider
            _slider = new SizeSlider();
            _slider.ID = "Slider";
            _slider.Width = 200;
            _slider.Height = 45;
            _slider.Move(GameUI.Location(ViewLocation.LeftBottom, 150, -_slider.Height - 30));
            UI.Controls.Add(_slider);

            // When a pen device is in use, the mode button takes the slider's former spot and the
            // slider moves to its right. The slider starts hidden because the starting mode is
            // PenSize, where the slider does not control size.
            if (PenManager.IsUsingPen)
            {
                // Create the AP Pen mode button
                _belsarelModeButton = new NativeButton();
                _belsarelModeButton.ID = "belsarelModeButton";
                _belsarelModeButton.Image = "button_BelsaRelSizeMode";
                _belsarelModeButton.AdjustSizeByImage(0.7f);
                _belsarelModeButton.Center(GameUI.Location(ViewLocation.LeftBottom, 220, -_toolPaletteButton.Height / 2 - 15));
                _belsarelModeButton.ClickSound = "sound_choice0";
                _belsarelModeButton.Click += BelsaRelModeButton_Click;
                UI.Controls.Add(_belsarelModeButton);

                _slider.Move(GameUI.Location(ViewLocation.LeftBottom, 200 + _belsarelModeButton.Width + 15, -_slider.Height - 30));
                _slider.IsVisible = false;
            }

            // Runs after CreateFromImage, so the manager receives the buffer with the loaded image
            // in it.
            _drawManager.LoadImage(_drawPanel.Buffer.Data, _drawPanel.Buffer.Width, _drawPanel.Buffer.Height);
            _lastDrawPositions = new Point[4];
            // The size range has to be set before GetPatternSize below. With 0.5 that gives
            // (0.5*0.5+0.2)*_drawScale, which is 0.45*_drawScale.
            _penSizeMax = 0.7f;
            _penSizeMin = 0.2f;
            _spraySpotsCountF = 0;
            _sprayDensity = 600;
            _penSize = GetPatternSize(0.5f);
            _penColor = Color.Red;

            _penBrush = DrawingPattern.Pen;
            _drawMode = DrawMode.Brush;
            _strokeAudioName = "sound_brush";
            // Starting tool: the Pen pattern in red, Brush mode, with the brush stroke sound.
            _drawManager.SetTool(_penBrush, _penColor, _penSize);  
        }

        /// <summary>
        /// Applies keyboard shortcuts for mode, pattern and color, each of which sends the full
        /// tool to the draw manager again. It then samples the left button and tracks the cursor
        /// and stroke angle for Update to use.
        /// </summary>
        public void HandleInput(InputController input)
        {
            if (input.IsKeyPress(Keys.Q))
            {
                _drawMode = DrawMode.Brush;
                _drawManager.SetTool(_penBrush, _penColor, _penSize);                
            }
            if (input.IsKeyPress(Keys.E))
            {
                _drawMode = DrawMode.Fill;
                _drawManager.SetTool(_penBrush, _penColor, _penSize);                
            }
            if (input.IsKeyPress(Keys.W))
            {
                _drawMode = DrawMode.Spray;
                _drawManager.SetTool(_penBrush, _penColor, _penSize);                                
            }
            if (input.IsKeyPress(Keys.R))
            {
                _drawMode = DrawMode.Rubber;
                _drawManager.SetTool(_penBrush, _penColor, _penSize);
            }
            if (input.IsKeyPress(Keys.A))
            {
                _penBrush = DrawingPattern.Brush1;
                _drawManager.SetTool(_penBrush, _penColor, _penSize);                                
            }
            if (input.IsKeyPress(Keys.S))
            {
                _penBrush = DrawingPattern.Brush2;
                _drawManager.SetTool(_penBrush, _penColor, _penSize);                                
            }
            if (input.IsKeyPress(Keys.D))
            {
                _penBrush = DrawingPattern.Brush3;
                _drawManager.SetTool(_penBrush, _penColor, _penSize);                                
            }
            if (input.IsKeyPress(Keys.F))
            {
                _penBrush = DrawingPattern.Brush4;
                _drawManager.SetTool(_penBrush, _penColor, _penSize);                                
            }
            if (input.IsKeyPress(Keys.G))
            {
                _penBrush = DrawingPattern.Brush5;
                _drawManager.SetTool(_penBrush, _penColor, _penSize);
            }
            if (input.IsKeyPress(Keys.H))
            {
                _penBrush = DrawingPattern.Brush6;
                _drawManager.SetTool(_penBrush, _penColor, _penSize);                                
            }
            if (input.IsKeyPress(Keys.J))
            {
                _penBrush = DrawingPattern.Pen;
                _drawManager.SetTool(_penBrush, _penColor, _penSize);                                
            }
            if (input.IsKeyPress(Keys.K))
            {
                _penBrush = DrawingPattern.Marker;
                _drawManager.SetTool(_penBrush, _penColor, _penSize);                                
            }
            // The Transparent pattern can only be chosen with this key; no palette button sets it.
            if (input.IsKeyPress(Keys.I))
            {
                _penBrush = DrawingPattern.Transparent;
                _drawManager.SetTool(_penBrush, _penColor, _penSize);                                
            }
            if (input.IsKeyPress(Keys.D1))
            {
                _penColor = Color.Red;
                _drawManager.SetTool(_penBrush, _penColor, _penSize);                                
            }
            if (input.IsKeyPress(Keys.D2))
            {
                _penColor = Color.Black;
                _drawManager.SetTool(_penBrush, _penColor, _penSize);                                
            }
            if (input.IsKeyPress(Keys.D3))
            {
                _penColor = Color.Green;
                _drawManager.SetTool(_penBrush, _penColor, _penSize);                                
            }
            if (input.IsKeyPress(Keys.D4))
            {
                _penColor = Color.Magenta;
                _drawManager.SetTool(_penBrush, _penColor, _penSize);                                
            }
            if (input.IsKeyPress(Keys.D5))
            {
                _penColor = Color.LightBlue;
                _drawManager.SetTool(_penBrush, _penColor, _penSize);                                
            }
            if (input.IsKeyPress(Keys.D6))
            {
                _penColor = new Color(34, 16, 210);
                _drawManager.SetTool(_penBrush, _penColor, _penSize);                
            }
            if (input.IsKeyPress(Keys.D7))
            {
                _penColor = new Color(255, 255, 204);
                _drawManager.SetTool(_penBrush, _penColor, _penSize);                                
            }
            if (input.IsKeyPress(Keys.D8))
            {
                _penColor = new Color(255, 255, 102);
                _drawManager.SetTool(_penBrush, _penColor, _penSize);                                
            }
            if (input.IsKeyPress(Keys.D9))
            {
                _penColor = new Color(255, 255, 0);
                _drawManager.SetTool(_penBrush, _penColor, _penSize);
            }
            if (input.IsKeyPress(Keys.D0))
            {
                _penColor = new Color(255, 102, 51);
                _drawManager.SetTool(_penBrush, _penColor, _penSize);                                
            }
            // Clears the canvas to blue, then sends the current tool again.
            if (input.IsKeyPress(Keys.Space))
            {
                _drawManager.Clear(Color.Blue);
                _drawManager.SetTool(_penBrush, _penColor, _penSize);
            }
            if (input.IsKeyPress(Keys.Space))
            {
                _drawManager.Clear(Color.Blue);
                _drawManager.SetTool(_penBrush, _penColor, _penSize);                
            }            

            // Each flag is read once here and used later in the frame by Update.
            _isCursorPress = input.IsButtonPress(MouseButton.LeftButton);
            _isCursorDown = input.IsButtonDown(MouseButton.LeftButton);
            _isCursorReleased = input.IsButtonRelease(MouseButton.LeftButton);

            // A release ends the stroke, so the first movement of the next stroke sets the pen
            // angle again from scratch.
            if (input.IsButtonRelease(MouseButton.LeftButton))
            {
                _isCursorMoving = false;
                _penAngleInitialized = false;
            }

            // On a press, every history slot is filled with the press point, so the first
            // DrawCurve of the stroke uses no points from the previous stroke. A press with X of 0
            // or less leaves the old history in place.
            if (_isCursorPress)
            {
                _cursorPosition = _drawPanel.GetPenCoordinates();
                if (_cursorPosition.X > 0)
                {
                    for (int i = 0; i < 4; i++)
                        _lastDrawPositions[i] = _cursorPosition;
                }
            }
            else if (_isCursorDown)
            {
                // The previous position is saved before sampling, so movement and direction
                // compare two consecutive frames.
                _prevCursorPosition = _cursorPosition;
                _cursorPosition = _drawPanel.GetPenCoordinates();                
                
                _isCursorMoving = _cursorPosition != _prevCursorPosition;                
                if (_isCursorMoving)
                {
                    // Moves each point one slot older and drops the point in slot 3.
                    for (int i = 3; i >= 1; i--)
                        _lastDrawPositions[i] = _lastDrawPositions[i - 1];
                    _lastDrawPositions[0] = _cursorPosition;

                    // Returning here skips the angle update and leaves _isCursorMoving false, so
                    // Update draws no curve this frame.
                    if (_cursorPosition.X <= 0)
                    {
                        _isCursorMoving = false; // Avoid random jumps
                        return;
                    }

                    // Negated angle of the movement vector from the previous point to the current
                    // one.
                    float newPenAngle = -MathCommon.GetAngleFromDirection(_cursorPosition.ToVector2() - _prevCursorPosition.ToVector2());

                    // check for wraparound from +PI to -PI; if detected, adjust both operands by -2PI
                    if (Math.Abs(_penAngle - newPenAngle) > MathHelper.Pi)
                    {
                        // For example, with _penAngle 3.0 and a new angle of -3.0 the gap is 6.0,
                        // which exceeds Pi, so _penAngle becomes 3.0 - 2Pi (about -3.28). The
                        // easing below then moves it a short way toward -3.0 instead of around the
                        // whole circle.
                        _penAngle -= MathHelper.TwoPi * Math.Sign((_penAngle - newPenAngle));
                    }

                    // The first movement of a stroke takes its direction as is; later movements
                    // ease toward the new direction.
                    if (!_penAngleInitialized)
                    {
                        _penAngleInitialized = true;
                        _penAngle = newPenAngle;
                    }
                    else
                    {
                        if (MathCommon.AngleDelta(newPenAngle, _penAngle) > 3 * MathHelper.PiOver4)
                        {
                            // reset angle when the shortest route between old and new angle is more than 135 degrees.
                            _penAngle = newPenAngle;
                        }
                        // Each moving frame closes 9% of the gap. For example, easing from 0
                        // toward 1.0 gives 0.09, then about 0.172, then about 0.246.
                        float factor = 0.09f;
                        float deltaAngle = newPenAngle - _penAngle;
                        _penAngle += deltaAngle * factor;
                    }
                }                
            }
        }

        /// <summary>
        /// Only when a pen is in use: loads the calibration first, then starts the pen.
        /// </summary>
        public void Prepare()
        {
            if (PenManager.IsUsingPen)
            {
                PenManager.LoadCalibration();
                PenManager.StartPen();
            }
        }

        /// <summary>
        /// Uses the flags and positions from HandleInput to draw with the current mode, play
        /// sounds, and show or hide the UI according to how long the button has been held.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            float elapsedSeconds = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // At the end of a stroke, stops the looping spray sound and calls ResetLastDrawPos on
            // the draw manager.
            if (_isCursorReleased)
            {
                _audio.Stop("spray");
                _drawManager.ResetLastDrawPos();
            }

            // HACK: We need to hide the UI in a smart fashion during the drawing
            var showUI = _cursorDownTime < 1.3f;
            if (_isCursorDown) _cursorDownTime += elapsedSeconds;
            else _cursorDownTime = 0;
            var __showUI = _cursorDownTime < 1.3f;
            if (showUI != __showUI)
            {
                // The slider comes back only when no pen is in use or when in PenOpacity mode,
                // matching where LoadControls and the mode button hide it.
                _slider.IsVisible = __showUI && (PenManager.IsUsingPen ? _belsarelMode == BelsaRelMode.PenOpacity : true);
                _toolPalette.IsVisible = __showUI;
                _colorPicker.IsVisible = __showUI;
                _toolPaletteButton.IsVisible = __showUI;
                if (PenManager.IsUsingPen)
                    _belsarelModeButton.IsVisible = __showUI;
            }

            if (_cursorPosition.X >= 0)
            {
                // Touching the canvas closes every open palette.
                if (_isCursorPress)
                    ClosePalettes();

                switch (_drawMode)
                {
                    case DrawMode.Brush:
                    case DrawMode.Rubber:
                    case DrawMode.Angled:
                        {
                            if (_isCursorPress)
                            {
                                _drawManager.SetRegion(_cursorPosition.X, _cursorPosition.Y);
                                // The size is read from the slider again at the start of each
                                // stroke; a null slider falls back to 0.5.
                                _penSize = GetPatternSize(_slider == null ? 0.5f : _slider.Value);
                                // Without a pen, the tool is set once per stroke. The rubber
                                // always uses the Rubber pattern in white at GetPatternSize(0.7),
                                // which is 0.55*_drawScale.
                                if (!PenManager.IsUsingPen)
                                {
                                    if (_drawMode == DrawMode.Rubber)
                                        _drawManager.SetTool(DrawingPattern.Rubber, Color.White, GetPatternSize(0.7f));
                                    else
                                        _drawManager.SetTool(_penBrush, _penColor, _penSize);                                   
                                }
                            }

                            // With a pen, the tool is recomputed on every held frame from the
                            // pen's current value.
                            if (PenManager.IsUsingPen && _isCursorDown)
                            {
                                switch (_belsarelMode)
                                {
                                    case BelsaRelMode.PenOpacity:
                                        // Opacity is the pen value plus 0.1, clamped to 0..1 and
                                        // rounded. For example, a pen value of 0.43 gives 0.53,
                                        // which is 5.3 steps, rounded to 5, so opacity is 0.5.
                                        // Because the input is at least 0.1, it never rounds to 0
                                        // here.
                                        this.SetQuantizedPenOpacity(MathHelper.Clamp(PenManager.Value + 0.1f, 0, 1));
                                        this.SetQuantizedPenSize(GetPatternSize(_slider.Value));
                                        break;
                                    case BelsaRelMode.PenSize:
                                        // For example, a pen value of 0.6 at _drawScale 1 gives a
                                        // pattern size of 0.5. Divided by 0.08 that is 6.25, which
                                        // rounds to 6, so the size is 0.48.
                                        this.SetQuantizedPenSize(GetPatternSize(PenManager.Value));
                                        break;
                                }

                                if (_drawMode == DrawMode.Rubber)
                                    _drawManager.SetTool(DrawingPattern.Rubber, Color.White, GetPatternSize(0.7f));
                                else
                                    _drawManager.SetTool(_penBrush, _penColor * _penOpacity, _penSize);                                
                            }

                            // A single dab on press, only in Brush mode, so a press that never
                            // moves still draws at the press point.
                            if (_isCursorPress && _drawMode == DrawMode.Brush)
                                _drawManager.Draw(_cursorPosition.X, _cursorPosition.Y);

                            // Draws a curve through the four newest points, newest first, using
                            // the smoothed angle.
                            if (_isCursorMoving)
                            {
                                _drawManager.DrawCurve(_lastDrawPositions[0].ToVector2(),
                                                                  _lastDrawPositions[1].ToVector2(),
                                                                  _lastDrawPositions[2].ToVector2(),
                                                                  _lastDrawPositions[3].ToVector2(),
                                                                  _penAngle);

                                // The stroke sound plays only for moves of more than 30 units in
                                // one frame, and only when a sound name is set. The first time it
                                // starts with Play; after that it resumes.
                                if(Vector2.Distance(_cursorPosition.ToVector2(),_prevCursorPosition.ToVector2()) > 30 && !string.IsNullOrEmpty(_strokeAudioName))
                                {
                                                                    if(!_strokeAudioPlayed)
                                    {
                                        _audio.Play(_strokeAudioName, _strokeAudioName);
                                        _strokeAudioPlayed=true;
                                        return;
                                    }
                                                                    _audio.Resume(_strokeAudioName);}
                            }
                        }
                        break;
                    case DrawMode.Spray:
                        {
                            // The looping sound is keyed "spray" so that the release branches can
                            // stop it by that key.
                            if (_isCursorPress)
                            {
                                _drawManager.SetRegion(_cursorPosition.X, _cursorPosition.Y);
                                _audio.Play("spray", "sound_spray", true);
                            }

                            if (_isCursorDown)
                            {
                                // For example, at 600 spots/s and 0.025 s this adds 15. With 0.4
                                // left over from before, the total is 15.4, so 15 spots are drawn
                                // and 0.4 carries into the next frame.
                                _spraySpotsCountF += elapsedSeconds * _sprayDensity;
                                var spraySpotsCount = (int)Math.Floor(_spraySpotsCountF);
                                if (spraySpotsCount > 0)
                                {
                                    // The size passed to Spray is 2.5 times the current pen size.
                                    _drawManager.Spray(_cursorPosition, _penSize * 2.5f, _penColor, spraySpotsCount);
                                    _spraySpotsCountF -= spraySpotsCount;
                                }                                
                            }

                            if (_isCursorReleased)
                                _audio.Stop("spray");
                        }
                        break;
                    case DrawMode.Fill:
                        {
                            if (_isCursorPress)
                            {
                                // Fills once per press with the current color. Opacity is not
                                // applied in this mode.
                                _drawManager.FillArea(_cursorPosition.X, _cursorPosition.Y, _penColor);
                                _audio.Play("sound_fill");
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Reads a cached speed from user settings. When the stored value is missing or not
        /// positive, it runs the draw manager's benchmark until it gets a value in 21..700 and
        /// stores that. The loop repeats for as long as the benchmark returns values outside that
        /// range, and it needs _drawManager to be loaded.
        /// </summary>
        private int GetDeviceSpeed()
        {
            var speed = UserSettings.GetIntValue("deviceSpeed");
            if (speed <= 0)
            {
                while (speed <= 20 || speed > 700)
                    speed = _drawManager.ComputeDeviceSpeed();
                
                UserSettings.SetIntValue("deviceSpeed", speed);
            }
                
            // Values above 120 map to 0 and all others to 1. For example, 150 gives 0 and 80 gives
            // 1.
            return speed > 120 ? 0 : 1; // 0: Slow, 1:Fast
        }
        
        /// <summary>
        /// A linear map of 0..1 onto _penSizeMin.._penSizeMax, then scaled. For example, 0 gives
        /// 0.2*scale, 1 gives 0.7*scale, and 0.5 at scale 0.75 gives 0.3375.
        /// </summary>
        float GetPatternSize(float normalizedValue)
        {
            return (normalizedValue * (_penSizeMax - _penSizeMin) + _penSizeMin) * _drawScale;
        }

        /// <summary>
        /// Rounds to the nearest multiple of 0.08, so sizes below 0.04 become 0. For example, 0.5
        /// is 6.25 steps, which rounds to 6, giving 0.48.
        /// </summary>
        protected void SetQuantizedPenSize(float size)
        {
            float stepdelta = .08f;
            int i = (int)System.Math.Round(size / stepdelta);
            this._penSize = i * stepdelta;
        }
        /// <summary>
        /// Rounds to the nearest multiple of 0.1, so the opacity only ever takes one of eleven
        /// levels from 0 to 1.
        /// </summary>
        protected void SetQuantizedPenOpacity(float opacity)
        {
            float stepdelta = 0.1f;
            int i = (int)System.Math.Round(opacity / stepdelta);
            this._penOpacity = i * stepdelta;
        }

        /// <summary>
        /// Every click first resets the mode to Brush and clears the stroke sound. So save and
        /// trash leave the mode as Brush with no stroke sound, and only rubber and brush set a
        /// sound name.
        /// </summary>
        private void ToolPalette_ButtonClick(object sender, PopupPanelEventArgs e)
        {
            _drawMode = DrawMode.Brush;
            _strokeAudioName = string.Empty;
            switch (e.Command)
            {
                case "rubber":
                    _strokeAudioName = "sound_toolRubber";
                    _drawMode = DrawMode.Rubber;
                    _brushPalette1.PaletteSendOut();
                    _brushPalette2.PaletteSendOut();
                    _audio.Play("sound_toolRubber");
                    break;
                case "save":
                    // Saves the panel to the gallery without changing the canvas. The mode has
                    // already been reset to Brush above.
                    _drawPanel.SaveInGallery();
                    _audio.Play("sound_buttonSave");
                    break;
                case "bucket":
                    _drawMode = DrawMode.Fill;
                    _brushPalette1.PaletteSendOut();
                    _brushPalette2.PaletteSendOut();
                    _audio.Play("sound_toolBucket");
                    break;
                case "trash":
                    _brushPalette1.PaletteSendOut();
                    _brushPalette2.PaletteSendOut();
                    _audio.Play("sound_toolBucket");
                    // Clears the canvas to white; the bucket sound is reused for this.
                    _drawManager.Clear(Color.White);
                    break;
                case "spray":
                    _drawMode = DrawMode.Spray;
                    _brushPalette1.PaletteSendOut();
                    _brushPalette2.PaletteSendOut();
                    _audio.Play("sound_toolSpray");
                    break;
                case "brush":
                    _strokeAudioName = "sound_brush";
                    // Opens or closes both brush palettes together, and only when neither one is
                    // animating. The hidden state of palette 1 decides the direction for both.
                    if (!_brushPalette1.IsSendingInOrOut() && !_brushPalette2.IsSendingInOrOut())
                    {
                        if (_brushPalette1.IsHidden)
                        {
                            _brushPalette1.PaletteSendIn();
                            _brushPalette2.PaletteSendIn();
                        }
                        else
                        {
                            _brushPalette1.PaletteSendOut();
                            _brushPalette2.PaletteSendOut();
                        }
                    }
                    _audio.Play("sound_toolBrush");
                    break;
            }
        }

        /// <summary>
        /// Opens the tool palette when it is hidden; otherwise closes it together with both brush
        /// palettes. Clicks while it is animating are ignored.
        /// </summary>
        private void ToolPaletteButton_Click(object sender, EventArgs e)
        {
            if (!_toolPalette.IsSendingInOrOut())
            {
                if (_toolPalette.IsHidden)
                {
                    _toolPalette.PaletteSendIn();
                }
                else
                {
                    this.ClosePalettes();
                }
            }
        }

        /// <summary>
        /// Resets the slider to 0.5 and the size, then switches mode. Entering PenOpacity shows the
        /// slider and resets opacity to 1; leaving it hides the slider and leaves opacity at its
        /// last value.
        /// </summary>
        private void BelsaRelModeButton_Click(object sender, EventArgs e)
        {
            _slider.Value = 0.5f;
            // 0.5 rounds to 0.48 here. The next held pen frame in Update replaces it with a value
            // from GetPatternSize.
            this.SetQuantizedPenSize(_slider.Value);

            if (_belsarelMode == BelsaRelMode.PenOpacity)
            {
                _slider.IsVisible = false;
                _belsarelMode = BelsaRelMode.PenSize;
                _belsarelModeButton.Image = "button_BelsaRelSizeMode";
            }
            else
            {
                _slider.IsVisible = true;
                _penOpacity = 1;
                _belsarelMode = BelsaRelMode.PenOpacity;
                _belsarelModeButton.Image = "button_BelsaRelOpacityMode";
            }
        }

        /// <summary>
        /// Sends out all three popups. Called on a canvas press, on a brush or color choice, and on
        /// a second click of the tool button.
        /// </summary>
        private void ClosePalettes()
        {
            _toolPalette.PaletteSendOut();
            _brushPalette1.PaletteSendOut();
            _brushPalette2.PaletteSendOut();
        }

        /// <summary>
        /// Always returns to Brush mode and closes the palettes. An unknown command keeps the
        /// current pattern but still sends the tool, using the last computed _penSize.
        /// </summary>
        private void BrushPalette_ButtonClick(object sender, PopupPanelEventArgs e)
        {
            _drawMode = DrawMode.Brush;
            this.ClosePalettes();
            switch (e.Command)
            {
                case "brush1":
                    _penBrush = DrawingPattern.Brush1;
                    _audio.Play("sound_clickBrush1");
                    break;
                case "brush2":
                    _penBrush = DrawingPattern.Brush2;
                    _audio.Play("sound_clickBrush1");
                    break;
                case "brush3":
                    _penBrush = DrawingPattern.Brush3;
                    _audio.Play("sound_clickBrush1");
                    break;
                case "brush4":
                    _penBrush = DrawingPattern.Brush4;
                    _audio.Play("sound_clickBrush1");
                    break;
                case "brush5":
                    _penBrush = DrawingPattern.Brush5;
                    _audio.Play("sound_clickBrush1");
                    break;
                case "brush6":
                    _penBrush = DrawingPattern.Brush6;
                    _audio.Play("sound_clickBrush1");
                    break;
                case "marker":
                    _penBrush = DrawingPattern.Marker;
                    _audio.Play("sound_clickBrush1");
                    break;
                case "pen":
                    _penBrush = DrawingPattern.Pen;
                    _audio.Play("sound_clickBrush1");
                    break;
            }

            _drawManager.SetTool(_penBrush, _penColor, _penSize);
        }

        /// <summary>
        /// Only changes _penColor. The new color reaches the draw manager through a later SetTool
        /// call, or directly through Spray and FillArea, which take _penColor as an argument.
        /// </summary>
        private void ColorPicker_ButtonClick(object sender, ColorPickerColorSelectedEventArgs e)
        {
            this.ClosePalettes();
            _audio.Play("sound_colorChoice");
            switch (e.ColorItem.Command)
            {
                case "pen_green1":
                    _penColor = new Color(153, 255, 225);
                    break;
                case "pen_green2":
                    _penColor = new Color(153, 255, 204);
                    break;
                case "pen_green3":
                    _penColor = new Color(0, 255, 153);
                    break;
                case "pen_green4":
                    _penColor = new Color(0, 153, 153);
                    break;
                case "pen_green5":
                    _penColor = new Color(0, 111, 0);
                    break;
                case "pen_green6":
                    _penColor = new Color(0, 153, 51);
                    break;
                case "pen_green7":
                    _penColor = new Color(51, 204, 51);
                    break;
                case "pen_green8":
                    _penColor = new Color(96, 255, 0);
                    break;
                case "pen_green9":
                    _penColor = new Color(207, 255, 0);
                    break;
                case "pen_green10":
                    _penColor = new Color(204, 255, 102);
                    break;
                case "pen_yellow1":
                    _penColor = new Color(255, 255, 204);
                    break;
                case "pen_yellow2":
                    _penColor = new Color(255, 255, 102);
                    break;
                case "pen_yellow3":
                    _penColor = new Color(255, 255, 0);
                    break;
                case "pen_yellow4":
                    _penColor = new Color(255, 230, 0);
                    break;
                case "pen_yellow5":
                    _penColor = new Color(255, 204, 51);
                    break;
                case "pen_orange1":
                    _penColor = new Color(255, 153, 51);
                    break;
                case "pen_orange2":
                    _penColor = new Color(255, 102, 51);
                    break;
                case "pen_red1":
                    _penColor = new Color(255, 51, 0);
                    break;
                case "pen_red2":
                    _penColor = new Color(255, 0, 0);
                    break;
                case "pen_brown1":
                    _penColor = new Color(204, 102, 102);
                    break;
                case "pen_brown2":
                    _penColor = new Color(204, 102, 0);
                    break;
                case "pen_brown3":
                    _penColor = new Color(204, 153, 0);
                    break;
                case "pen_brown4":
                    _penColor = new Color(153, 51, 0);
                    break;
                case "pen_brown5":
                    _penColor = new Color(204, 0, 0);
                    break;
                case "pen_brown6":
                    _penColor = new Color(127, 100, 0);
                    break;
                case "pen_brown7":
                    _penColor = new Color(153, 0, 0);
                    break;
                case "pen_darkPurple1":
                    _penColor = new Color(102, 0, 102);
                    break;
                case "pen_darkPurple2":
                    _penColor = new Color(51, 0, 51);
                    break;
                case "pen_black":
                    _penColor = new Color(0, 0, 0);
                    break;
                case "pen_blue1":
                    _penColor = new Color(51, 0, 153);
                    break;
                case "pen_blue2":
                    _penColor = new Color(51, 0, 255);
                    break;
                case "pen_blue3":
                    _penColor = new Color(51, 102, 255);
                    break;
                case "pen_blue4":
                    _penColor = new Color(51, 153, 255);
                    break;
                case "pen_blue5":
                    _penColor = new Color(102, 204, 255);
                    break;
                case "pen_blue6":
                    _penColor = new Color(153, 204, 255);
                    break;
                case "pen_blue7":
                    _penColor = new Color(0, 222, 255);
                    break;
                case "pen_blue8":
                    _penColor = new Color(51, 255, 255);
                    break;
                case "pen_blue9":
                    _penColor = new Color(153, 255, 255);
                    break;
                case "pen_blue10":
                    _penColor = new Color(204, 255, 255);
                    break;
                case "pen_white":
                    _penColor = new Color(255, 255, 255);
                    break;
                case "pen_gray":
                    _penColor = new Color(210, 208, 208);
                    break;
                case "pen_pink1":
                    _penColor = new Color(255, 204, 255);
                    break;
                case "pen_pink2":
                    _penColor = new Color(255, 153, 255);
                    break;
                case "pen_pink3":
                    _penColor = new Color(255, 102, 255);
                    break;
                case "pen_pink4":
                    _penColor = new Color(225, 0, 255);
                    break;
                case "pen_pink5":
                    _penColor = new Color(255, 0, 255);
                    break;
                case "pen_purple1":
                    _penColor = new Color(204, 0, 255);
                    break;
                case "pen_purple2":
                    _penColor = new Color(153, 51, 255);
                    break;
                case "pen_purple3":
                    _penColor = new Color(204, 102, 255);
                    break;
                case "pen_purple4":
                    _penColor = new Color(153, 102, 255);
                    break;
                case "pen_purple5":
                    _penColor = new Color(102, 51, 255);
                    break;
                case "pen_purple6":
                    _penColor = new Color(102, 0, 204);
                    break;
            }
        }

        /// <summary>
        /// The modes Update switches on. Angled shares the Brush and Rubber branch.
        /// </summary>
        enum DrawMode
        {
            Brush,
            Fill,
            Rubber,
            Spray,
            Angled
        }

        /// <summary>
        /// Selects what the pen value controls in Update when a pen device is in use.
        /// </summary>
        enum BelsaRelMode
        {
            PenSize,
            PenOpacity
        }
    }
}
