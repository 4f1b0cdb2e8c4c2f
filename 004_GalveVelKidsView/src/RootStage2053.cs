/*
 * A drawing stage where the child paints with the mouse on a full-screen canvas, picking a color
 * from a palette and a tool from a side tool bar. The tool bar and palette handlers only record
 * the chosen tool, color and thickness, and `Update` applies them each frame when it turns mouse
 * presses and drags into canvas calls. Pointer state is shared both ways: hovering a panel
 * disables the canvas, and a press that starts on the canvas disables both panels until release.
 * `Suspend` marks the canvas for a refresh on the next `Resume`, and `UnloadContent` and `Close`
 * both flush it.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.Logic;
using GalveVel.Core.Input;
using GalveVel.Core.View;

using GalveVel.Kids.UI;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
    /// <summary>
    /// Drawing stage with no goal: `CheckGoalStatus` always returns ContinuePlaying, so play lasts
    /// until the stage is left by other means.
    /// </summary>
    public class RootStage2053 : RootStage205
    {
        #region Instance Methods

        public RootStage2053(GameDirector director)
            : base(director)
        {
            this._selectionAudioName = "sceltaStrumento";
        }

        #region Game View Members

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundColor = Color.Beige;

            this.BackgroundMusic = "main_theme_piano";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            this._paintBrush = new PaintBrush()
            {
                ID = "PaintBrush"

                , Left = 0
                , Top = 0
            };
            // The canvas starts as a white 512x512 image and is then stretched to the reference
            // size; the eraser relies on this white, since it paints in Color.White.
            this._paintBrush.SetEmptyImage(512, 512, Color.White);
            this._paintBrush.Height = GameUI.ReferenceHeight;
            this._paintBrush.Width = GameUI.ReferenceWidth;
            this._paintBrush.FastMovement += PaintBrush_FastMovement;
            this.UI.Controls.Add(this._paintBrush);

            this._paintTools = new PaintTools()
            {
                ID = "PaintTools"
                , Layout = ControlLayout.Portrait
                , AnchorPosition = AnchorPosition.Left
            };
            this._paintTools.ItemCommand += ToolBar_ItemCommand;
            // The tool bar shares the palette's hover handlers, so the canvas is disabled while
            // the cursor is over either panel.
            this._paintTools.MouseOver += Palette_MouseOver;
            this._paintTools.MouseOut += Palette_MouseOut;
            this.UI.Controls.Add(this._paintTools);

            this._palette = new Palette()
            {
                ID = "Palette"
                , Layout = ControlLayout.Portrait
                , Style = PaletteStyle.DoubleLine
                , OuterPan = 100
                , BorderSpacing = GameUI.ReferenceWidth * BorderPercentage
            };
            this._palette.ChangeColor += Palette_ChangeColor;
            this._palette.MouseOver += Palette_MouseOver;
            this._palette.MouseOut += Palette_MouseOut;
            this.UI.Controls.Add(this._palette);

            base.LoadControls();
        }

        public override void UnloadContent()
        {
            this._paintBrush.Flush();

            base.UnloadContent();
        }

        public override void Resume()
        {
            if (this._mustRefresh)
            {
                // The flag is always true inside this branch, so this clears it and the refresh
                // runs once per suspend/resume cycle.
                this._mustRefresh = !this._mustRefresh;
                this._paintBrush.Refresh();
            }

            base.Resume();
        }

        public override void Suspend()
        {
            this._mustRefresh = true;

            base.Suspend();
        }

        /// <summary>
        /// Puts the stage back in its starting state: palette's current color, the Brush tool, tool
        /// bar index 2 selected, and a pending overlay recolor.
        /// </summary>
        public override void Prepare()
        {
            this._selectedColor = this._palette.SelectedColor;
            this._selectedTool = PaintBrushTool.Brush;

            this._paintTools.SelectedIndex = 2;

            this._colorChanged = true;

            base.Prepare();
        }

        public override void Close()
        {
            this._paintBrush.Flush();

            base.Close();
        }

        public override void Update(GameTime gameTime)
        {
            // The brush color is reapplied every frame rather than only on change, so switching to
            // or from the eraser takes effect without any extra bookkeeping.
            this._paintBrush.BrushColor = this._selectedTool == PaintBrushTool.Eraser ? Color.White : this._selectedColor;

            // The recolor waits until the tool bar has buttons; until then `_colorChanged` stays
            // true, so a color chosen before the buttons exist is still applied later.
            if (this._colorChanged && (this._selectedTool != PaintBrushTool.Eraser)
                && this._paintTools.ItemButtons.Count > 0)
            {
                this._colorChanged = false;
                // Only buttons with a non-blank overlay are tinted, so the tool icons show the
                // current paint color; while the eraser is active the flag stays set and the tint
                // catches up once another tool is chosen.
                this._paintTools.ItemButtons
                    .Where(b => b is Button)
                    .Cast<Button>()
                    .Where(b => !String.IsNullOrWhiteSpace(b.Overlay))
                    .ToList()
                    .ForEach(b => b.OverlayColor = this._selectedColor);
            }

            var input = GameContext.Current.Input;

            // Input management
            if (input.IsButtonPress(MouseButton.LeftButton) && this.UI.ActiveControl == null)
            {
                this._paintTools.IsEnabled = false;
                this._palette.IsEnabled = false;
            }
            // Input management
            else if (input.IsButtonRelease(MouseButton.LeftButton) && this.UI.ActiveControl == null)
            {
                this._paintTools.IsEnabled = true;
                this._palette.IsEnabled = true;
            }

            // The Trash tool falls through both branches, so after clearing, clicks on the canvas
            // do nothing until another tool is picked.
            if (this._selectedTool == PaintBrushTool.Bucket)
            {
                if (input.IsButtonPress(MouseButton.LeftButton) && this.UI.ActiveControl == null)
                {
                    // The bucket acts only on the press itself, so one click fills once and
                    // holding the button does not refill.
                    this._paintBrush.FillCursorArea();

                    Audio.Play("205_coloroDisegno");
                }
            }
            else if (this._selectedTool == PaintBrushTool.Brush
                || this._selectedTool == PaintBrushTool.Eraser)
            {
                // A press places the first dab and later drags continue the stroke; movement with
                // the button held but no new press calls `KeepDrawing` instead.
                if (input.IsButtonPress(MouseButton.LeftButton) && this.UI.ActiveControl == null)
                {
                    this._paintBrush.PaintAtCursor();
                }
                else if (input.IsCursorMoving && input.IsButtonDown(MouseButton.LeftButton) && this.UI.ActiveControl == null)
                {
                    this._paintBrush.KeepDrawing();
                }
            }
         

            base.Update(gameTime);
        }

        protected override GoalStatus CheckGoalStatus()
        {
            return GoalStatus.ContinuePlaying;
        }

        #region Sound Effects Handlers

        private void PaintBrush_FastMovement(object sender, EventArgs e)
        {
            // `_usingEraser` is read here because the brush event itself does not say which tool
            // is active.
            if (this._usingEraser)
            {
                Audio.Play("205_gomma");
            }
        }

        #endregion

        #region Event Handlers

        private void Palette_MouseOver(object sender, EventArgs e)
        {
            this._paintBrush.IsEnabled = false;
        }

        private void Palette_MouseOut(object sender, EventArgs e)
        {
            this._paintBrush.IsEnabled = true;
        }

        private void Palette_ChangeColor(object sender, EventArgs e)
        {
            // Only the color is stored here; `Update` pushes it to the brush and to the tool bar
            // overlays on the next frame.
            this._selectedColor = this._palette.SelectedColor;

            this._colorChanged = true;

            Audio.Play("205_clickScelta");
        }

        private void ToolBar_ItemCommand(object sender, CommandClickEventArgs e)
        {
            switch (e.Command)
            {
                // Clears the whole canvas; `_usingEraser` is left as it was.
                case "Trash":
                    
                    this._selectedTool = PaintBrushTool.Trash;
                    this._paintBrush.ClearImage();

                    break;

                case "BrushSize1":
                    
                    this._usingEraser = false;

                    this._selectedTool = PaintBrushTool.Brush;
                    // The three brush sizes use thickness 0.2, 0.45 and 0.8; the eraser uses 1,
                    // the widest.
                    this._paintBrush.BrushThickness = 0.2f;

                    break;

                case "BrushSize2":

                    this._usingEraser = false;
                    
                    this._selectedTool = PaintBrushTool.Brush;
                    this._paintBrush.BrushThickness = 0.45f;

                    break;

                case "BrushSize3":

                    this._usingEraser = false;

                    this._selectedTool = PaintBrushTool.Brush;
                    this._paintBrush.BrushThickness = 0.8f;

                    break;

                case "Eraser":

                    this._usingEraser = true;

                    this._selectedTool = PaintBrushTool.Eraser;

                    this._paintBrush.BrushThickness = 1;

                    break;

                case "Bucket":

                   this._usingEraser = false;

                    this._selectedTool = PaintBrushTool.Bucket;

                    break;

                case "Undo":

                    // Undo leaves the current tool, color and thickness unchanged.
                    this._paintBrush.Undo();

                    break;
            }

            // The click sound plays for every command, including any command string not matched
            // above.
            Audio.Play("205_clickScelta");
        }

        #endregion

        #endregion

        #region Instance Fields

        /// <summary>
        /// Set in the constructor; protected, so derived stages can read or replace it.
        /// </summary>
        protected String _selectionAudioName;

        private Color _selectedColor;
        private PaintBrushTool _selectedTool;

        private PaintBrush _paintBrush;
        protected Palette _palette;
        private PaintTools _paintTools;

        /// <summary>
        /// Tracked apart from `_selectedTool` because the fast-movement sound handler needs to know
        /// whether the eraser is on.
        /// </summary>
        private Boolean _usingEraser;
        private Boolean _colorChanged;

        /// <summary>
        /// Set on suspend and cleared by the first following resume, which then refreshes the
        /// canvas.
        /// </summary>
        private Boolean _mustRefresh;

        #endregion

        #endregion
    }

    /// <summary>
    /// Concrete stage with no behavior of its own beyond `RootStage2053`.
    /// </summary>
    public class Stage20531 : RootStage2053
    {
        #region Instance Methods

        public Stage20531(GameDirector director)
            : base(director)
        {
        }

        #endregion
    }
}
