/*
 * Runs a painting screen over one picture. Each subclass names the picture in its constructor,
 * LoadContent loads it through a ContentManager of its own, and LayoutControls hands it to the
 * PaintBrush control. The tool bar and palette events write the shared fields _selectedTool,
 * _selectedColor and _colorChanged. Update reads those fields each frame to set the brush color,
 * tint the tool buttons and turn left-button input into fills or strokes. Close unloads this
 * screen's content and flushes the brush.
 */
namespace GalveVel.Kids.View
{
	using System;
	using System.Linq;

	using Microsoft.Xna.Framework;
	using Microsoft.Xna.Framework.Content;
	using Microsoft.Xna.Framework.Graphics;
	using GalveVel.Core;
	using GalveVel.Core.View;
	using GalveVel.Core.Input;
	using GalveVel.Core.UI;
	using GalveVel.Core.Render;

	using GalveVel.Kids.UI;
	using GalveVel.Kids.Logic;

	public class RootStage2052 : RootStage205
	{
		// #fields

		ContentManager _contentManager;
		protected XTexture2D _drawTexture;
		/// <summary>
		/// Content asset name of the picture. Subclass constructors set it, and LoadContent reads
		/// it, so it must be set before content loads.
		/// </summary>
		protected string _drawFilename;

		protected Color _brushColor;
		protected PaintBrush _paintBrush;
		protected Palette _palette;
		/// <summary>
		/// Suspend sets this so that Resume refreshes the brush once when the screen comes back.
		/// </summary>
		protected bool _mustRefresh;
		protected Label _imageName;
		protected PaintTools _paintTools;

		protected string _selectionAudioName;
		/// <summary>
		/// The color used by every tool except the eraser. Update copies it to the brush each
		/// frame.
		/// </summary>
		protected Color _selectedColor;
		protected PaintBrushTool _selectedTool;
		protected bool _usingEraser;
		/// <summary>
		/// Set by Prepare and by a palette change. It is cleared only after Update has tinted the
		/// tool buttons.
		/// </summary>
		protected bool _colorChanged;

		// #constructors

		public RootStage2052(GameDirector director)
			: base(director)
		{
		}

		// #properties

		// #methods

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{

			BackgroundMusic = "main_theme_piano";

			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadContent()
		{
			// This manager shares the game's service provider and root directory. Close can then
			// unload this screen's picture without unloading the game's shared content.
			_contentManager = new ContentManager(
				GameContext.Current.Content.ServiceProvider,
				GameContext.Current.Content.RootDirectory);

			Texture2D t = _contentManager.Load<Texture2D>(_drawFilename);

			_drawTexture = new XTexture2D();
			_drawTexture.Texture2D = t;

			base.LoadContent();
		}

		public override void LoadControls()
		{
			_paintBrush = new PaintBrush();
			_paintBrush.ID = "PaintBrush";
			_paintBrush.Left = 0.0f;
			_paintBrush.Top = 0.0f;

			UI.Controls.Add(_paintBrush);

			_paintTools = new PaintTools();
			_paintTools.ID = "PaintTools";
			_paintTools.ItemCommand += ToolBar_ItemCommand;
			// Hovering over the tool bar or the palette disables the brush, so clicks on them do
			// not paint the picture underneath.
			_paintTools.MouseOver += Palette_MouseOver;
			_paintTools.MouseOut += Palette_MouseOut;
			_paintTools.IsVisible = false;
			_paintTools.IsEnabled = false;

			UI.Controls.Add(_paintTools);

			_palette = new Palette();
			_palette.ID = "Palette";
			_palette.SelectedColor = new Color(0, 0, 16);
			_palette.ChangeColor += Palette_ChangeColor;
			_palette.MouseOver += Palette_MouseOver;
			_palette.MouseOut += Palette_MouseOut;

			UI.Controls.Add(_palette);

			base.LoadControls();
		}

		public override void Resume()
		{
			if (_mustRefresh)
			{
				// The flag is cleared before Refresh, so the brush refreshes once per suspend.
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
			// This color lasts only until the first Update, which overwrites it from the selected
			// tool every frame.
			_paintBrush.BrushColor = Color.White;
			_selectedColor = _palette.SelectedColor;
			_selectedTool = PaintBrushTool.Bucket;
			_paintTools.SelectedIndex = 4;
			// Makes the first Update tint the tool buttons with the starting palette color.
			_colorChanged = true;

			base.Prepare();
		}

		public override void UnloadContent()
		{
			_paintBrush.Flush();

			base.UnloadContent();
		}

		public override void Close()
		{
			_contentManager.Unload();
			_contentManager.Dispose();
			_contentManager = null;

			_paintBrush.Flush();

			base.Close();
		}

		public override void Update(GameTime gameTime)
		{
			// The eraser paints white. Every other tool (Bucket, Brush or Trash) uses the chosen
			// palette color.
			if (_selectedTool == PaintBrushTool.Eraser)
				_paintBrush.BrushColor = Color.White;
			else
				_paintBrush.BrushColor = _selectedColor;

			// The flag stays set while the eraser is selected or while the tool bar has no buttons
			// yet. The tint is then applied on a later frame, for example after switching from the
			// eraser back to a brush.
			if (_colorChanged && _selectedTool != PaintBrushTool.Eraser && _paintTools.ItemButtons.Count > 0)
			{
				_colorChanged = false;
				_paintTools.ItemButtons
					.Where(b => b is Button)
					.Cast<Button>()
					.Where(b => !String.IsNullOrWhiteSpace(b.Overlay))
					.ToList()
					.ForEach(b =>
					{
						b.OverlayColor = _selectedColor;
					});
			}

			var _input = GameContext.Current.Input;

			// A left-button press with no active control disables the tool bar and palette for the
			// rest of the stroke. The release re-enables them.
			if (_input.IsButtonPress(MouseButton.LeftButton) && UI.ActiveControl == null)
			{
				_paintTools.IsEnabled = false;
				_palette.IsEnabled = false;
			}
			else if (_input.IsButtonRelease(MouseButton.LeftButton) && UI.ActiveControl == null)
			{
				_paintTools.IsEnabled = true;
				_palette.IsEnabled = true;
			}

			// Trash has no case here, so after a clear, clicks do nothing until another tool is
			// picked.
			switch (_selectedTool)
			{
				case PaintBrushTool.Bucket:
					// The fill and its sound happen once per press, not while the button is held.
					if (_input.IsButtonPress(MouseButton.LeftButton) && UI.ActiveControl == null)
					{
						_paintBrush.FillCursorArea();
						Audio.Play("205_coloroDisegno");
					}
					break;

				case PaintBrushTool.Brush:
				case PaintBrushTool.Eraser:
					// A press paints at the cursor. Later frames, with the button held and the
					// cursor moving, continue the stroke.
					if (_input.IsButtonPress(MouseButton.LeftButton) && UI.ActiveControl == null)
					{
						_paintBrush.PaintAtCursor();
					}
					else if (_input.IsCursorMoving && _input.IsButtonDown(MouseButton.LeftButton) && UI.ActiveControl == null)
					{
						_paintBrush.KeepDrawing();
					}
					break;
			}

			base.Update(gameTime);
		}

		protected override GoalStatus CheckGoalStatus()
		{
			// Coloring has no goal to meet, so play always continues.
			return GoalStatus.ContinuePlaying;
		}

		protected override void LayoutControls()
		{
			if (_drawTexture != null)
			{
				// This runs only once LoadContent has set the texture. Without a texture the brush
				// gets no image.
				_paintBrush.LoadImage(_drawTexture, 0.0f, Kids.UI.ImageRatio.Squared);
			}

			base.LayoutControls();
		}

		// #events
		void Palette_MouseOver(object sender, EventArgs e)
		{
			_paintBrush.IsEnabled = false;
		}

		void Palette_MouseOut(object sender, EventArgs e)
		{
			_paintBrush.IsEnabled = true;
		}

		void Palette_ChangeColor(object sender, EventArgs e)
		{
			// The color is applied at once, but Update overwrites it from _selectedColor every
			// frame, so _selectedColor is the value that lasts.
			_paintBrush.BrushColor = _palette.SelectedColor;
			Audio.Play("205_clickScelta");
			
			_selectedColor = _palette.SelectedColor;
			_colorChanged = true;
		}

		void PaintBrush_FastMovement(object sender, EventArgs e)
		{
			if (_usingEraser)
			{
				Audio.Play("205_gomma");
			}
		}

		void ToolBar_ItemCommand(object sender, CommandClickEventArgs e)
		{
			switch (e.Command)
			{
				case "Trash":
					// Trash clears the picture and leaves _usingEraser as it was.
					_selectedTool = PaintBrushTool.Trash;
					_paintBrush.ClearImage();
					break;
				case "BrushSize1":
					_usingEraser = false;
					_selectedTool = PaintBrushTool.Brush;
					// Thickness is 0.2, 0.45 and 0.8 for the three brush sizes and 1 for the
					// eraser. Bucket and Undo leave it unchanged.
					_paintBrush.BrushThickness = 0.2f;
					break;
				case "BrushSize2":
					_usingEraser = false;
					_selectedTool = PaintBrushTool.Brush;
					_paintBrush.BrushThickness = 0.45f;
					break;
				case "BrushSize3":
					_usingEraser = false;
					_selectedTool = PaintBrushTool.Brush;
					_paintBrush.BrushThickness = 0.8f;
					break;
				case "Eraser":
					_usingEraser = true;
					_selectedTool = PaintBrushTool.Eraser;
					_paintBrush.BrushThickness = 1f;
					break;
				case "Bucket":
					_usingEraser = false;
					_selectedTool = PaintBrushTool.Bucket;
					break;
				case "Undo":
					// Undo keeps the current tool and thickness.
					_paintBrush.Undo();
					break;
			}

			// The click sound plays for every command, including ones that match no case.
			Audio.Play("205_clickScelta");
		}
	}
}
