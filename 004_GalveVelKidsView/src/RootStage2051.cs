using System;
using System.Linq;

using Microsoft.Xna.Framework;

using GalveVel.Core;
using GalveVel.Core.Input;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
	/// <summary>
	/// A stage runs in two phases. The child first joins the dots, then colours the finished
	/// picture with palette and tools.
	/// </summary>
	public class RootStage2051 : RootStage205
	{
		#region Enumerations

		public enum GameState
		{
			LinesDot,
			Painting,
		}

		#endregion

		#region Private Fields

		protected GameState _gameState;

		protected int _totalMatches;
		protected int _currMatches;

		protected Color _selectedColor;
		protected PaintBrushTool _selectedTool;

		/// <summary>
		/// Set when the selected colour changes, so the tool overlays are recoloured on the next
		/// Update.
		/// </summary>
		private bool _colorChanged;		

		#endregion

		#region Protected Controllers

		protected LinesDots _linesDots;
		protected Palette _palette;
		protected PaintTools _paintTools;

		#endregion

		#region Constructors

		public RootStage2051(GameDirector director)
			: base(director)
		{
			_gameState = GameState.LinesDot;
		}

		#endregion

		#region Public Methods

		public override void LoadControls ()
		{
			// The canvas covers the whole reference area.
			_linesDots = new LinesDots();
			_linesDots.ID = "LinesDots";
			_linesDots.Left = 0;
			_linesDots.Top = 0;
			_linesDots.Height = GameUI.ReferenceHeight;
			_linesDots.IsLandscape = this.IsLandscape;
			_linesDots.Width = GameUI.ReferenceWidth;
			_linesDots.DrawComplete += new EventHandler<EventArgs>(LinesDots_DrawComplete);
			this.UI.Controls.Add(_linesDots);

			_paintTools = new PaintTools();
			_paintTools.ID = "PaintTools";
			// Palette and tools stay hidden until the dot drawing is complete.
			_paintTools.IsVisible = false;
			_paintTools.ItemCommand += new EventHandler<CommandClickEventArgs> (ToolBar_ItemCommand);
			// Hovering the tools or palette disables the canvas, so taps on them do not paint
			// underneath.
			_paintTools.MouseOver += new EventHandler<EventArgs>(Palette_MouseOver);
			_paintTools.MouseOut += new EventHandler<EventArgs>(Palette_MouseOut);
			this.UI.Controls.Add(_paintTools);

			_palette = new Palette();
			_palette.ID = "Palette";
			_palette.IsVisible = false;			
			_palette.ChangeColor += new EventHandler<EventArgs> (Palette_ChangeColor);
			_palette.MouseOver += new EventHandler<EventArgs>(Palette_MouseOver);
			_palette.MouseOut += new EventHandler<EventArgs>(Palette_MouseOut);
			this.UI.Controls.Add(_palette);

			base.LoadControls();
		}

		public override void UnloadContent ()
		{
			// Flush is called both here and in Close, so the canvas is released whichever way the
			// stage ends.
			_linesDots.Flush();

			base.UnloadContent();
		}

		public override void Prepare()
		{			
			_selectedColor = this._palette.SelectedColor;
			_selectedTool = PaintBrushTool.Brush;
			// Selects the default toolbar entry to match the Brush tool chosen above.
			_paintTools.SelectedIndex = 2;
			// Forces the tool overlays to take the initial colour on the first Update.
			_colorChanged = true;

			base.Prepare ();
		}

		public override void Close()
		{
			_linesDots.Flush();

			base.Close();
		}

		public override void Update (GameTime gameTime)
		{
			// reset della pipeetta al valore selezionato, usata solo per le gomme
			_linesDots.BrushColor = _selectedTool == PaintBrushTool.Eraser ? Color.White : _selectedColor;

			// While the eraser is active, the flag stays set, so the overlays are recoloured once
			// another tool is chosen. An empty toolbar also keeps the flag set until buttons
			// exist.
			if (_colorChanged && _selectedTool != PaintBrushTool.Eraser && _paintTools.ItemButtons.Count > 0) {
				_colorChanged = false;
				_paintTools.ItemButtons.Where(b => b is Button).Cast<Button>().Where(b => !string.IsNullOrWhiteSpace(b.Overlay)).ToList().ForEach(b => b.OverlayColor = _selectedColor);
			}	

			var input = GameContext.Current.Input;

			// Painting input is ignored until the dot drawing is complete.
			if(_gameState == GameState.Painting)
			{
				// Test to fill an area
				switch (_selectedTool)
				{
					case PaintBrushTool.Bucket:
						// Only act when no UI control is active, so tapping a control does not
						// also fill the canvas.
						if (input.IsButtonPress(MouseButton.Left) && this.UI.ActiveControl == null)
						{
							_linesDots.FillCursorArea();
							Audio.Play("205_coloroDisegno");
						}

						break;
					case PaintBrushTool.Brush:
					case PaintBrushTool.Eraser:
						// A fresh press starts a stroke. Moving while the button is held continues
						// it.
						if (input.IsButtonPress(MouseButton.Left) && this.UI.ActiveControl == null)
							_linesDots.PaintAtCursor();
						else if (input.IsCursorMoving && input.IsButtonDown(MouseButton.Left) && this.UI.ActiveControl == null)
							_linesDots.KeepDrawing();

						break;
				}
			}

			base.Update (gameTime);
		}
		#endregion
		#region Protected Methods
		protected override GoalStatus CheckGoalStatus ()
		{
			return GoalStatus.None;
		}
		#endregion

		#region Event Handling		
		/// <summary>
		/// Switches to the colouring phase: shows the tools, hides the dot numbers and changes the
		/// background.
		/// </summary>
		private void LinesDots_DrawComplete(object sender, EventArgs e)
		{
			_gameState = GameState.Painting;
			this._palette.IsVisible = true;
			this._paintTools.IsVisible = true;

			this._linesDots.DrawNumbers = false;

			Audio.Play("205_popUpColori");

			BackgroundColor = Color.Beige;
		}
		private void Palette_MouseOver(object sender, EventArgs e)
		{
			this._linesDots.IsEnabled = false;
		}
		private void Palette_MouseOut(object sender, EventArgs e)
		{
			this._linesDots.IsEnabled = true;
		}

		private void Palette_ChangeColor(object sender, EventArgs e)
		{			
			_selectedColor = _palette.SelectedColor;
			_colorChanged = true;
			Audio.Play("205_clickScelta");
		}
		private void ToolBar_ItemCommand(object sender, CommandClickEventArgs e)
		{
			switch (e.Command)
			{
				case "Menu":
					this.Exit(DirectorAction.BackToHome, true, false);
					break;
				case "Trash":
					// Trash clears the image at once. Bucket and brush input do nothing until
					// another tool is chosen.
					_selectedTool = PaintBrushTool.Trash;
					this._linesDots.ClearImage();
					break;
				case "BrushSize1":
					_selectedTool = PaintBrushTool.Brush;
					this._linesDots.BrushThickness = 0.2f;
					break;
				case "BrushSize2":
					_selectedTool = PaintBrushTool.Brush;
					this._linesDots.BrushThickness = 0.45f;
					break;
				case "BrushSize3":
					_selectedTool = PaintBrushTool.Brush;
					this._linesDots.BrushThickness = 0.8f;
					break;
				case "Eraser":
					_selectedTool = PaintBrushTool.Eraser;
					// The eraser always uses the full thickness. Brush sizes range from 0.2 to
					// 0.8.
					this._linesDots.BrushThickness = 1f;
					break;
				case "Bucket":
					_selectedTool = PaintBrushTool.Bucket;
					break;
				// Undo leaves the selected tool unchanged.
				case "Undo":
					this._linesDots.Undo();
					break;
			}
			
			// Every toolbar command plays the click sound, including unrecognised ones.
			Audio.Play("205_clickScelta");
		}

		#endregion
	}
}
