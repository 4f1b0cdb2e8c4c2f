using GalveVel.Core.Render;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// A toolbar is just a caption that can contain a bunch of children controls.
	/// It also supports selection of children.
	/// </summary>
	public class Toolbar : GameControl
	{
		#region Members

		protected float _buttonHorizontalSpacing;
		protected float _buttonVerticalSpacing;

		protected ControlFlow _buttonFlow;

		protected Button _previousSelectedButton;
		protected Button _selectedButton;

		protected readonly GameControlCollection _handledButtons;

		protected bool _isLocked;

		#endregion

		#region Events

		public event EventHandler<ItemClickEventArgs> ItemSelected;
		public event EventHandler<CommandClickEventArgs> ItemCommand;

		#endregion

		#region Constructors

		public Toolbar()
			: base ()
		{
			this._handledButtons = new GameControlCollection(this);
			this._handledButtons.CollectionChanged += this.HandledButtons_CollectionChanged;

			this._canBecomeActive = true;

			// Starting at -1 leaves nothing selected and raises no events during construction.
			this.SelectedIndex = -1;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the space between buttons.
		/// </summary>
		/// <value>The space between buttons.</value>
		public float ButtonHorizontalSpacing
		{
			get { return this._buttonHorizontalSpacing; }
			set { this._buttonHorizontalSpacing = value; }
		}

		/// <summary>
		/// Gets or sets the space between buttons.
		/// </summary>
		/// <value>The space between buttons.</value>
		public float ButtonVerticalSpacing
		{
			get { return this._buttonVerticalSpacing; }
			set { this._buttonVerticalSpacing = value; }
		}

		/// <summary>
		/// Gets the index of the selected button.
		/// </summary>
		/// <value>The selected index.</value>
		public int SelectedIndex
		{
			get
			{
				return this._selectedButton == null 
					? -1
					: this._handledButtons.IndexOf(this._selectedButton);
			}
			set
			{
				this._previousSelectedButton = this._selectedButton;
				// ElementAtOrDefault yields null for any index outside the list, including -1, so
				// an out-of-range value clears the selection and raises no events.
				this._selectedButton = (Button)_handledButtons.ElementAtOrDefault(value);
				
				if (this._selectedButton != null)
				{
					this.OnItemSelected(this._handledButtons.IndexOf(this._selectedButton), this._selectedButton);

					// Setting the index raises both events, just as a press does, so choosing an
					// item in code runs its command too.
					this.OnItemCommand(this._selectedButton.Command, this._selectedButton.UserData);
				}
			}
		}

		/// <summary>
		/// Gets or sets the control flows of buttons.
		/// </summary>
		/// <value>The control flow of buttons.</value>
		public ControlFlow ButtonFlow
		{
			get { return this._buttonFlow; }
			set { this._buttonFlow = value; }
		}

		/// <summary>
		/// Gets the buttons of this toolbar.
		/// </summary>
		/// <value>The handled buttons.</value>
		public GameControlCollection ItemButtons
		{
			get { return this._handledButtons; }
		}

		#endregion

		#region Public Methods

		#region > Update/Draw

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			// Highlighting runs before layout, so positions are computed from the sizes this
			// frame's grow or shrink animation gives.
			this.HighlightSelectedButton();
			this.ArrangeButtonPositions();

			this.UpdateChildControls(gameTime);
		}

		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);

			var spriteBatch = GameContext.Current.SpriteBatch;
			var rect = this.GetRectangle();
			var z = this._renderDepth;

			if (this._ximage != null)
			{
				var center = rect.Center;
				// The background image is scaled so its source rectangle fills the toolbar's
				// rectangle.
				var scale = new Vector2(
					rect.Width / this._ximage.Rectangle.Width,
					rect.Height / this._ximage.Rectangle.Height);

				spriteBatch.Draw(
					this._ximage.Texture2D,
					GameUI.ToAbsolute(center),
					this._ximage.Rectangle,
					Color.White * this._transparency,
					this._angle,
					this._ximage.Center,
					GameUI.ToAbsolute(scale),
					SpriteEffects.None,
					LayerDepth.GetAdjacentZ(ref z, AdjacentDepth.Front));
			}

			this.DrawChildControls(gameTime);
		}

		#endregion

		#endregion

		#region Protected Methods

		#region > Rasing events

		/// <summary>
		/// Raises the item selected event.
		/// </summary>
		/// <param name="index">Index.</param>
		/// <param name="item">Item.</param>
		protected void OnItemSelected(int index, GameControl item)
		{
			if (this.ItemSelected != null)
				this.ItemSelected(this, new ItemClickEventArgs(index, item));
		}

		/// <summary>
		/// Raises the item command event.
		/// </summary>
		protected void OnItemCommand(string command, object data)
		{
			if(this.ItemCommand != null)
				this.ItemCommand(this, new CommandClickEventArgs(command, data));
		}

		#endregion

		/// <summary>
		/// Arranges the button positions.
		/// </summary>
		protected void ArrangeButtonPositions()
		{
			// Hidden buttons are skipped, so the visible ones close up with no gap where a hidden
			// button would sit.
			var items = this.ItemButtons
				.Where(b => b.IsVisible)
				.ToArray();

			for (var i = 0; i < items.Length; i++)
			{
				var b = items[i];

				// Along the flow axis each button starts at i times (spacing + its own width),
				// e.g. spacing 10 and width 50 puts the third button at 120. Across the flow axis
				// it is centered in the toolbar.
				var x = this._buttonFlow == ControlFlow.Horizontal
					? (this._buttonHorizontalSpacing + b.Width) * i
					: (this.Width - b.Width) / 2.0f;
				var y = this._buttonFlow == ControlFlow.Vertical
					? (this._buttonVerticalSpacing + b.Height) * i
					: (this.Height - b.Height) / 2.0f;

				b.Move(x, y);
			}
		}

		/// <summary>
		/// Highlights the selected button.
		/// </summary>
		protected void HighlightSelectedButton()
		{
			if (this._selectedButton != null)
				this._selectedButton.AnimateGrow(1.0f, 1.2f, 100.0f);

			foreach (Button b in this.ItemButtons)
			{
				if (b != this._selectedButton)
					b.AnimateShrink(1.2f, 1.0f, 90.0f);
			}
		}

		#endregion

		#region Privates/Internals

		private void HandledButtons_CollectionChanged(object sender, CollectionChangeEventArgs e)
		{
			if (e.Change == CollectionChange.Added)
			{
				var b = (Button)e.Item;
				// Each added button also becomes a child control, so it is updated and drawn with
				// the toolbar. Every item must be a Button or the cast throws.
				b.Pressed += this.ItemButton_Pressed;

				this.Controls.Add(e.Item);
			}
			else
			{
				// Any change other than an add is treated as a removal of the item from the child
				// controls.
				this.Controls.Remove(e.Item);
			}
		}

		private void ItemButton_Pressed(object sender, EventArgs e)
		{
			var b = (Button)sender;
			
			this._previousSelectedButton = this._selectedButton;
			this._selectedButton = b;
			// Pressing the already selected button leaves no distinct previous selection, so the
			// previous button is cleared.
			if (this._previousSelectedButton == this._selectedButton)
				this._previousSelectedButton = null;

			this.OnItemSelected(this._handledButtons.IndexOf(b), b);
			this.OnItemCommand(b.Command, b.UserData);
		}

		#endregion
	}
}
