/*
 * Runs a drag-and-drop picture puzzle. LoadControls builds a grid of image cards with one extra
 * blank card per row. LayoutControls sizes and centres the cards and enters Begin, where Update
 * records every slot's laid-out position and then leaves the cards in order for five seconds.
 * Entering Play attaches the drag handlers and scrambles the cards; dropping a card within 100
 * units of a blank swaps the two. Once every card's tag matches its matrix index, the stage plays
 * a victory sound, waits two seconds and reports success, while the canvas draws guide lines
 * during play and a border around the grid at all times.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
	public class RootStage2072: RootStage207
	{
		#region Instance variables...

		/// <summary>
		/// Grid size, set by subclasses before LoadControls, which sizes both arrays and reads
		/// _puzzleConfig from it.
		/// </summary>
		protected int _row;
		protected int _column;
		
		/// <summary>
		/// Indexed by slot, not by card, with an extra column at index _column for the blank
		/// "jolly" cards; Swap exchanges entries so [i, j] always names the card drawn in slot (i,
		/// j).
		/// </summary>
		protected ButtonFrame[,] _puzzleMatrix;
        /// <summary>
        /// Layout position of each slot (X = Left, Y = Top), captured in the Begin state and read
        /// by MouseDragEnd to put a dropped card back at its own slot.
        /// </summary>
        protected Vector2[,] _puzzleOriginalPositions;
		/// <summary>
		/// One comma-separated string of image names per row; each must hold at least _column names
		/// or p[j] in LoadControls goes out of range.
		/// </summary>
		protected string[] _puzzleConfig;
		protected string _puzzleFullName;
		
		/// <summary>
		/// Top-left corners of the blank-card slots, added by subclasses; Canvas_Render outlines
		/// each as an _offX by _offY box.
		/// </summary>
		protected List<Vector2> _decksPosition;
		
		/// <summary>
		/// Cell size, read from card [0,0] after it is anchored.
		/// </summary>
		protected float _offX, _offY;
		
		/// <summary>
		/// Top-left of the grid, chosen so the _column by _row block is centred in the reference
		/// size.
		/// </summary>
		protected float _baseX, _baseY;
		/// <summary>
		/// Scale handed to AnchorControl for every puzzle card; _dockPosition is used only for the
		/// first anchoring of card [0,0].
		/// </summary>
		protected float _scale;
		
		protected Vector2 _dockPosition;
		
		protected Vector2 _draggedStartPosition;

		/// <summary>
		/// _showGrid gates the guide lines in Canvas_Render; _finished is set two seconds into
		/// ShowEnd and is what CheckGoalStatus turns into success.
		/// </summary>
		protected bool _showGrid;
		protected bool _finished;
		protected CanvasPanel _canvas;
		protected Color _borderColor;
		/// <summary>
		/// Border thickness, also used to push the border outward and extend its sides past the
		/// corners.
		/// </summary>
		protected float _borderT;

		#endregion

		#region Constructors...

		public RootStage2072(GameDirector director)
			: base(director)
		{
			_finished = false;
			_showGrid = false;
			_decksPosition = new List<Vector2>();
		}

		#endregion

		#region Inherited methods...

		/// <summary>
		/// Called when the stage needs to load its graphic assets.
		/// </summary>
		public override void LoadControls()
		{	
			// One extra column per row holds a blank card, so both arrays are _row by _column + 1.
			_puzzleMatrix = new ButtonFrame[_row, _column + 1];
			_puzzleOriginalPositions = new Vector2[_row, _column +1];

			for(int i = 0; i < _row; i++)
			{
				string[] p = _puzzleConfig[i].Split(',');

				for(int j = 0; j < _column + 1; j++)
				{
					ButtonFrame puzzleCard = new ButtonFrame();
                    puzzleCard.ID = i + "_" + j + "_card";			

					// The tag keeps the card's home row and column plus its kind as
					// row_column_kind; CheckIfOk parses the first two parts and MouseDragEnd the
					// third, so this format must not change.
					if(j == _column)
					{
						// Extra card...
                        puzzleCard.Tag = i + "_" + j + "_jolly";
                        puzzleCard.Image = "dot_1";
						// Disabled, so a drag starting on a blank card is cancelled; blanks move
						// only by being swapped.
						puzzleCard.IsEnabled = false;
					}
					else
					{
						// Puzzle card...
                        puzzleCard.Tag = i + "_" + j + "_element";
						puzzleCard.Image = p[j];
						puzzleCard.IsVisible = true;
					}

					_puzzleMatrix[i, j] = puzzleCard;					
					UI.Controls.Add(puzzleCard);
				}
			}

			// The full picture starts hidden; LayoutControls aligns it with the grid's top-left
			// corner.
			_puzzleFull = new ImageFrame();
			_puzzleFull.Image = _puzzleFullName;
			_puzzleFull.IsVisible = false;
			UI.Controls.Add(_puzzleFull);

			// Create the canvas...
			_canvas = new CanvasPanel();
			_canvas.ID = "Canvas";
			_canvas.Render += Canvas_Render;
			UI.Controls.Add(_canvas);

			base.LoadControls();
		}

		/// <summary>
		/// Called when the stage needs to be updated.
		/// </summary>
		public override void Update(GameTime gameTime)
		{
            // Update next event timer...
            _nextEventTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;
            
			// _nextEventTime is set by SetState (5 s for ShowPuzzle, 2 s for ShowEnd) and counts
			// down every frame whatever the state.
			switch (_gameState)
			{
                // Runs on the Update after LayoutControls enters Begin, so positions moved by a
                // subclass after base.LayoutControls returns are the ones recorded.
                case GameState.Begin:
					for(int i = 0; i < _row; i++)
					{
						for(int j = 0; j < _column + 1; j++)
						{
                            _puzzleOriginalPositions[i, j].X = _puzzleMatrix[i, j].Left;
                            _puzzleOriginalPositions[i, j].Y = _puzzleMatrix[i, j].Top;
						}
					}
					
					SetState(GameState.ShowPuzzle);
                    break;

				case GameState.ShowPuzzle:
					// After five seconds Play scrambles the cards.
					if (_nextEventTime < 0)
                        SetState(GameState.Play);
                    break;

                case GameState.ShowEnd:
                    if (_nextEventTime < 0)
						_finished = true;
					break;
            }

			base.Update(gameTime);
		}
        
        #endregion
      
        #region Protected methods
        
        /// <summary>
		/// Re-layout view's elements in order to properly fit into specified overall size.
		/// </summary>
		protected override void LayoutControls()
		{			
			// This anchoring of card [0,0] supplies the cell size read next; the loop below
			// anchors it again at 0,0 and Move then places it.
			AnchorControl(_puzzleMatrix[0, 0], _scale, _dockPosition.X, _dockPosition.Y);

			_offX = _puzzleMatrix[0, 0].Width;
			_offY = _puzzleMatrix[0, 0].Height;

			// For example, with a reference width of 1280, a cell width of 200 and 4 columns,
			// _baseX = (1280 - 800) / 2 = 240; the blank column is not counted in the centring.
			_baseX = (GameUI.ReferenceWidth - _offX * _column) / 2.0f;
			_baseY = (GameUI.ReferenceHeight - _offY * _row) / 2.0f;

            for (int i = 0; i < _row; i++)
            {
                for (int j = 0; j < _column+1; j++)
                {
					// Blank cards are given the cell size directly instead of being anchored.
					if(j == _column)
					{
						_puzzleMatrix[i, j].Width = _offX;
						_puzzleMatrix[i, j].Height = _offY;
					}
					else
					{
						AnchorControl(_puzzleMatrix[i, j], _scale, 0, 0);
					}
                }
            }

            for (int i = 0; i < _row; i++)
			{
                for (int j = 0; j < _column+1; j++)
                {
					// Slot (i, j) goes j cells right and i cells down from the base; the blank
					// column lands one cell past the right edge unless a subclass moves it.
					_puzzleMatrix[i, j].Move(_baseX + (_offX * j), _baseY + (_offY * i));
                }
            }

			AnchorControl(_puzzleFull, _scale, 0, 0);
            _puzzleFull.Top = _puzzleMatrix[0, 0].Top;
            _puzzleFull.Left = _puzzleMatrix[0, 0].Left;
						
			_showPuzzleButton.IsVisible = true;			

			// The next Update handles Begin by recording slot positions and moving on to
			// ShowPuzzle.
			SetState(GameState.Begin);

			base.LayoutControls();
		}        

        /// <summary>
        /// This method should return true if there are special matches that must be satisfied in order
        /// for the active stage goal to be completed when the player reachs the chapter's exit point.
        /// </summary>
        protected override GoalStatus CheckGoalStatus()
        {
		   if(_finished)
				return GoalStatus.YouSucceeded;
            
            return GoalStatus.ContinuePlaying;
        }

		protected override void SetState(GameState gameState)
		{
			_gameState = gameState;

			switch (gameState)
			{
				case GameState.ShowPuzzle:
					// Five-second countdown with the cards still in order and no guide lines.
					_nextEventTime = 5.0f;
					_showGrid = false;
					break;
				case GameState.Play:
					// Drag handlers are attached only while playing and detached on ShowEnd; they
					// are detached first so entering Play again keeps a single subscription.
					MouseDragBegin -= RootStage2072_MouseDragBegin;
					MouseDragEnd -= RootStage2072_MouseDragEnd;
					MouseDragBegin += RootStage2072_MouseDragBegin;
					MouseDragEnd += RootStage2072_MouseDragEnd;

					// Shuffle runs on every entry to Play, so entering Play again rescrambles the
					// cards.
					Shuffle();

					_showGrid = true;					
					break;
				case GameState.ShowEnd:
					Audio.Play("207_vittoria");

					// Detaching the handlers ends input, so no drop can change the solved grid
					// during the two-second wait.
					MouseDragBegin -= RootStage2072_MouseDragBegin;
					MouseDragEnd -= RootStage2072_MouseDragEnd;

					_showGrid = false;
					_nextEventTime = 2.0f;					
					break;
			}

			base.SetState(gameState);
		}		

		#endregion

		#region Private methods...

		/// <summary>
		/// Exchanges two cards' screen positions and their matrix entries, keeping each matrix
		/// index equal to the slot where its card is drawn; tmp holds X = Top, Y = Left, the
		/// reverse of _puzzleOriginalPositions.
		/// </summary>
		private void Swap(int i1, int j1, int i2, int j2)
		{
			Vector2 tmp = new Vector2(_puzzleMatrix[i1, j1].Top, _puzzleMatrix[i1, j1].Left);

			_puzzleMatrix[i1, j1].Top = _puzzleMatrix[i2, j2].Top;
            _puzzleMatrix[i1, j1].Left = _puzzleMatrix[i2, j2].Left;

            _puzzleMatrix[i2, j2].Top = tmp.X;
            _puzzleMatrix[i2, j2].Left = tmp.Y;

            ButtonFrame tmp2 = _puzzleMatrix[i1, j1];
            _puzzleMatrix[i1, j1] = _puzzleMatrix[i2, j2];
            _puzzleMatrix[i2, j2] = tmp2;
		}

		/// <summary>
		/// Makes 20 random swaps. Indices are bounded by _row - 1 and _column - 1, so blank cards
		/// in column _column are never picked, and picking the same slot twice leaves that card
		/// where it is.
		/// </summary>
		private void Shuffle()
        {
            for (int i = 0; i < 20; i++)
            {
                int i1 = Randomizer.RandomInt(0, _row -1);
                int j1 = Randomizer.RandomInt(0, _column -1);
                int i2 = Randomizer.RandomInt(0, _row -1);
                int j2 = Randomizer.RandomInt(0, _column -1);

                Swap(i1, j1, i2, j2);
            }
			
			Audio.Play("207_rottura");
        }

        /// <summary>
        /// Counts the puzzle slots whose card's tag names that same row and column, for example
        /// needing 12 on a 3 by 4 grid. A blank card sitting in the grid never counts, because its
        /// tag column is _column, which j never reaches.
        /// </summary>
        private bool CheckIfOk()
        {
       		int points = 0;
			
			for (int i = 0; i < _row; i++)
			{
				for(int j = 0; j < _column; j++)
				{
					if(System.Convert.ToInt32(_puzzleMatrix[i , j].Tag.Split('_')[0]) == i)
					{
						if(System.Convert.ToInt32(_puzzleMatrix[i , j].Tag.Split('_')[1]) == j)
						{
							points++;
						}
					}
				}
			}
			
			return (points == (_row * _column));
        }

		#endregion

		#region Unit Events

        private void RootStage2072_MouseDragBegin(object sender, MouseDragEventArgs e)
        {
			bool isPuzzle = false;

			// The drag is cancelled unless the control is a card in _puzzleMatrix and is enabled,
			// which rules out every blank.
			if (e.Control is ButtonFrame)
			{
				// A puzzle card...
				for (int i = 0; i < _row; i++)
				{
					for (int j = 0; j < _column+1; j++)
					{
						if (_puzzleMatrix[i, j] == (ButtonFrame)e.Control)
						{
							isPuzzle = true;
						}
					}
				}
			}

			e.Cancel = (!e.Control.IsEnabled || !isPuzzle);

			if (!e.Cancel)
			{
				// Memorize the starting point...
                _draggedStartPosition = new Vector2(e.Control.Top, e.Control.Left);
				
				Audio.Play("207_clickPuzzle1");
			}
        }

		private void RootStage2072_MouseDragEnd(object sender, MouseDragEventArgs e)
        {			
			// By default the drop is cancelled and the card pushed back; only a hit on a blank
			// card sets Action to Nothing.
			e.Cancel = true;
			e.Action = MouseDropAction.PushBack;
						
			int i1 =0 ;
			int j1 = 0;
			
			// Finds the dragged card's slot; if no card matches, i1 and j1 stay 0.
			for (int i = 0; i < _row; i++)
			{
				for(int j = 0; j < _column+1; j++)
				{
					if(e.Control == _puzzleMatrix[i , j])
					{
            			i1 = i;
						j1 = j;
					}
				}
			}
			
			// Search for the closest point...
			for (int i = 0; i < _row; i++)
			{
				for(int j = 0; j < _column+1; j++)
				{
					string[] param = _puzzleMatrix[i , j].Tag.Split('_');

					// Only blank cards are drop targets, and a hit means the two card centres are
					// less than 100 units apart.
					if(param[2] == "jolly")
					{
						float dist;
					
						dist = (e.Control.Rectangle.Center - _puzzleMatrix[i , j].Rectangle.Center).Length();
					
						if(dist < 100)
						{
         					// The drag has moved the card, so it first goes back to its slot's
         					// recorded position; Swap then sends it to the blank's position and
         					// leaves the blank in the slot the card came from.
         					_puzzleMatrix[i1, j1].Top = _puzzleOriginalPositions[i1, j1].Y;
            				_puzzleMatrix[i1, j1].Left = _puzzleOriginalPositions[i1, j1].X;
						
							Swap(i1, j1, i, j);

							e.Action = MouseDropAction.Nothing;							
							Audio.Play("207_clickPuzzle2");
						}
					}
				}
			}
			
			// Checked after every drop, pushed-back ones included; a solved grid moves to ShowEnd.
			if (CheckIfOk())
			{
				SetState(GameState.ShowEnd);
			}
        }        

		private void Canvas_Render(object sender, CanvasRenderEventArgs e)
		{
			SpriteBatch spriteBatch = e.SpriteBatch;

			float renderDepth = e.RenderDepth;

            Color color = Color.Green * 0.9f;
            float thickness = 1.0f;
            // Guide lines: _row + 1 horizontal and _column + 1 vertical lines cover only the
            // puzzle block, then each blank slot in _decksPosition gets its own outline.
            if (_showGrid)
            {
                for (int i = 0; i < _row + 1; i++)
                {
				    spriteBatch.DrawLine(GameUI.ToAbsolute(new Vector2(_baseX, _baseY + (_offY * i))), GameUI.ToAbsolute(new Vector2(_baseX + _column * _offX, _baseY + (_offY * i))), color, thickness, renderDepth);
				}
			
			    for (int i = 0; i < _column + 1; i++)
			    {
                    spriteBatch.DrawLine(GameUI.ToAbsolute(new Vector2(_baseX + (_offX * i), _baseY)), GameUI.ToAbsolute(new Vector2(_baseX + (_offX * i), _baseY + (_row * _offY))), color, thickness, renderDepth);
                }

                // Draw the slots of the extra cards...
                foreach (Vector2 pd in _decksPosition)
                {
					spriteBatch.DrawLine(GameUI.ToAbsolute(new Vector2(pd.X, pd.Y)), GameUI.ToAbsolute(new Vector2(pd.X + _offX, pd.Y)), color, thickness, renderDepth);
                    spriteBatch.DrawLine(GameUI.ToAbsolute(new Vector2(pd.X, pd.Y + _offY)), GameUI.ToAbsolute(new Vector2(pd.X + _offX, pd.Y + _offY)), color, thickness, renderDepth);
                    spriteBatch.DrawLine(GameUI.ToAbsolute(new Vector2(pd.X, pd.Y)), GameUI.ToAbsolute(new Vector2(pd.X, pd.Y + _offY)), color, thickness, renderDepth);
                    spriteBatch.DrawLine(GameUI.ToAbsolute(new Vector2(pd.X + _offX, pd.Y)), GameUI.ToAbsolute(new Vector2(pd.X + _offX, pd.Y + _offY)), color, thickness, renderDepth);
                }
            }

			// The border goes one depth step back from the guide lines and is drawn whether or not
			// _showGrid is set.
			renderDepth = GalveVel.Core.Render.LayerDepth.GetAdjacentZ(renderDepth, GalveVel.Core.Render.AdjacentDepth.Back);
						
			// Bounding box...
			spriteBatch.DrawLine(GameUI.ToAbsolute(new Vector2(_baseX - _borderT, _baseY - _borderT / 2.0f)), GameUI.ToAbsolute(new Vector2(_baseX + _column * _offX + _borderT, _baseY - _borderT / 2.0f)), _borderColor, GameUI.ToAbsolute(_borderT), renderDepth);
			spriteBatch.DrawLine(GameUI.ToAbsolute(new Vector2(_baseX - _borderT, _baseY + (_offY * _row) + _borderT / 2.0f)), GameUI.ToAbsolute(new Vector2(_baseX + _column * _offX + _borderT, _baseY + (_offY * _row) + _borderT / 2.0f)), _borderColor, GameUI.ToAbsolute(_borderT), renderDepth);
			spriteBatch.DrawLine(GameUI.ToAbsolute(new Vector2(_baseX - _borderT / 2.0f, _baseY - _borderT)), GameUI.ToAbsolute(new Vector2(_baseX - _borderT / 2.0f, _baseY + (_row * _offY) + _borderT)), _borderColor, GameUI.ToAbsolute(_borderT), renderDepth);
			spriteBatch.DrawLine(GameUI.ToAbsolute(new Vector2(_baseX + (_offX * _column) + _borderT / 2.0f, _baseY - _borderT)), GameUI.ToAbsolute(new Vector2(_baseX + (_offX * _column) + _borderT / 2.0f, _baseY + (_row * _offY) + _borderT)), _borderColor, GameUI.ToAbsolute(_borderT), renderDepth);
		}

		#endregion
	}
}
