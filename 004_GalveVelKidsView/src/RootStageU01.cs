/*
 * Extends RootStage209 with an optional grid of marker images, one per sudoku cell. LoadControls
 * sizes the cell arrays from _count and, unless the marker type is None, adds one marker control
 * per cell before the base loads. LayoutControls then picks the marker image and scale and anchors
 * each marker at its column and row coordinate. Subclasses choose the type by setting _markerType
 * after this constructor resets it to None.
 */
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.UI;
using GalveVel.Core;

namespace GalveVel.Kids.View
{
	public class RootStageU01 : RootStage209
	{
		public enum MarkerType
		{
			None,
			Square,
			Circle,
			Diamond
		}
		
		#region Protected Members
		
		protected MarkerType _markerType;
		
		protected ImageFrame[,] _markers;
		protected string _markerImage;
		
		#endregion

		#region Constructors
		
		public RootStageU01(GameDirector director)
			: base(director)
		{
			_markerType = MarkerType.None;
		}
		
		#endregion
		
		#region Base Class Overrides
		
		public override void LoadControls()
		{
			_sudoku = new ButtonFrame[_count, _count];
			_sudokuElements = new ButtonFrame[_count];
			
			_markers = new ImageFrame[_count, _count];

			if (_markerType != MarkerType.None)
			{
				for (int j = 0; j < _count; j++)
				{
					for (int i = 0; i < _count; i++)
					{
						// IDs run row by row; with _count 3, cell i=2, j=1 gets "Marker5".
						ImageFrame marker = new ImageFrame() { ID = "Marker" + (i + j * _count) };
						_markers[i, j] = marker;

						this.UI.Controls.Add(marker);
					}
				}
			}

			base.LoadControls();
		}

		protected override void LayoutControls()
		{
			// The scale shrinks as the grid grows. With _count 3 it is 0.146 + 0.667 ≈ 0.813, and
			// Diamond multiplies that by 0.9 to about 0.731.
			float markerScale = 0.146f + 2f / _count;

			switch(_markerType)
			{
				case MarkerType.Circle:
					_markerImage = "sudoku_marker0";
					break;
				
				case MarkerType.Square:
					_markerImage = "sudoku_marker1";
					break;
				
				case MarkerType.Diamond:
					markerScale *= 0.9f;
					_markerImage = "sudoku_marker2";
					break;
				
				// None also falls through to this case, but no marker is anchored for it.
				default:
					_markerImage = "sudoku_marker0";
					break;
			}

			if (_markerType != MarkerType.None)
			{
				for (int j = 0; j < _count; j++)
				{
					for (int i = 0; i < _count; i++)
					{
						_markers[i, j].Image = _markerImage;
						
						AnchorControl(_markers[i, j], markerScale, _posX[i], _posY[j]);
					}
				}
			}

			base.LayoutControls();
		}

		#endregion
	}
}
