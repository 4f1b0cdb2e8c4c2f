using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.Linq;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// Panel where to layout controls in a table.
	/// Remember that size of children controls is fixed, and it depends on panel settings and children display order.
	/// Any effort to manually set size of a child control will be deleted, since layout is performed automatically.
	/// <para>Type: Display, Container.</para>
	/// </summary>
	public class TablePanel : Panel
	{
		#region Inner Fields

		protected int _columns;
		protected int _rows;
		protected float _borderPadding;

		#endregion

		#region Constructors

		public TablePanel()
			: base()
		{
			_columns = 2;
			_rows = 1;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or set the number of table columns
		/// </summary>
		public int Columns
		{
			get { return _columns; }
			set { _columns = value; }
		}

		/// <summary>
		/// Gets or sets the number of table rows
		/// </summary>
		public int Rows
		{
			get { return _rows; }
			set { _rows = value; }
		}

		/// <summary>
		/// Gets the border distance between all sides of the panel and table cells
		/// </summary>
		public float BorderPadding
		{
			get { return _borderPadding; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// The layout is recomputed every update, so positions set by hand on children are
		/// overwritten each frame.
		/// </summary>
		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			// Arrange the layout
			this.ArrangeControlPositions();
		}

		#endregion

		#region Private Methods

		private void ArrangeControlPositions()
		{
			// Get panel bounds
			var bounds = GetRectangle();

			// Inflate bounds
			bounds.Inflate(-_borderPadding, -_borderPadding);

			// Calculate cell width and height for table layout
			var cellWidth = bounds.Width / _columns;
			// Cells split the padded area evenly; with no columns or rows set to zero. For a
			// 200x100 panel, 10 padding, 2 columns and 1 row, each cell is 90x80.
			var cellHeight = bounds.Height / _rows;

			// Get visible controls
			var v = this.Controls.Where(b => b.IsVisible).ToArray();

			// Index into the visible controls; it advances only as cells are filled, so hidden
			// controls leave no gaps.
			int k = 0;

			// Calculate initial position for control placement
			var center = new Vector2(cellWidth * 0.5f, cellHeight * 0.5f);

			// Layout children controls
			for (int i = 0; i < _rows; i++)
			{
				// Cells fill row by row; visible controls beyond Rows times Columns are not moved
				// at all.
				for (int j = 0; j < _columns; j++)
				{
					// Stop when there are no more visible controls
					if (k >= v.Length) return;

					// Get current visible control
					var c = v[k++];

					// Get control size
					var size = new Vector2(c.Width, c.Height);

					// Set new control position
					c.Move(center - (size * 0.5f));

					// Move next horizontal cell
					center.X += cellWidth;
				}
				// Move next vertical cell
				center.Y += cellHeight;
				// Reset row position
				center.X = cellWidth * 0.5f;
			}
		}

		#endregion
	}
}
