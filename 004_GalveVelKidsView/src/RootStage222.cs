using System;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Core.Render;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;
using GalveVel.Core.Input;
using System.Linq;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GalveVel.Kids.View
{
	public class RootStage222 : PlayView
	{
		#region Fields

		protected GameState _gameState;

		protected bool _finished;

		protected float _nextEventTime;

		protected float _scale;

		protected Button[,] _buttonMatrix;

		protected Vector2[,] _positionMatrix;

		protected char[,] _letterMatrix;
		
		protected List<string> _wordToFind;

		protected List<Button> _wordButton;

		protected string _wordImg;

		protected Vector2 _positionWord;

		protected Vector2 _stepWord;

		protected float _scaleWord;

		protected int _count;

		protected string _glowImg;

		protected Color _glowColor;

		protected Color _glowSelectedColor;

		protected Color _glowColorIntersect;

		protected Color _normalLetterColor;

		protected Color _selectedLetterColor;

		protected Color _wordsListTextColor;

		protected Color _wordsListBackColor;

		protected Button _Stamp;

		protected List<Button> _selectedWord;

		protected bool _isWriting;

		protected string _currWord;

		protected int _totalMatches;

		protected int _currMatches;

		protected float _animationWordSound;

		protected Button _nextButton;

		protected Vector2 _direction;

		#endregion

		#region Constructor

		public RootStage222 (GameDirector director) : base(director)
		{
			this._count = 8;
			this._animationWordSound = -60.0f;

			this._buttonMatrix = new Button[this._count,this._count];
			this._positionMatrix = new Vector2[this._count,this._count];

			this._currMatches = 0;

			this._finished = false;

			this._totalMatches = 3;

			this._scale = 0.65f;

			this._scaleWord = 0.65f;

			this._selectedWord = new List<Button> ();
			this._isWriting = false;
			this._wordToFind = new List<string>();
			this._wordButton = new List<Button> ();

			this._wordsListBackColor = Color.White;
		}

		#endregion

		protected enum GameState
		{
			Tutorial,
			Play,
			End
		}

		#region Methods

		public override void Initialize (PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			//We set to portrait orientation
			this.IsLandscape = false;

			base.Initialize (controllingPlayer, settings);
		}

		public override void LoadControls ()
		{
			//We make controls
			for (int x = 0; x < this._count; x++) {
				for (int y = 0; y < this._count; y++) {
					Button button = new WSButton ();
					button.ID = x + "_" + y + "_Letter";
					button.Tag = button.ID;
					button.Image = this._glowImg;
					button.ImageColor = Color.Transparent;
					button.FontScale = 1.35f;
					button.FontColor = this._normalLetterColor;
					button.Text = _letterMatrix [x, y].ToString ();

					button.Pressed += button_Pressed;
					this._buttonMatrix [x, y] = button;

					this.UI.Controls.Add (button);
				}
			}

			for (int i = 0; i < this._wordToFind.Count; i++) {
				Button button = new Button ();
				button.ID = i + "_Word";
				button.Tag = button.ID;
				button.Image = this._wordImg;
				button.ImageColor = this._wordsListBackColor;
				button.Text = _wordToFind [i];
				button.FontColor = this._wordsListTextColor;
				button.FontScale = 0.6f;

				this._wordButton.Add (button);

				this.UI.Controls.Add (button);
			}
				
			base.LoadControls ();
		}
		
		public override void HandleInput (InputController input)
		{
			//If I left the button and i was writing, I decide what to do with the word
			if (!input.IsButtonDown (MouseButton.LeftButton) && _isWriting) {

				// The word is built from the button texts in selection order, so a word found
				// backwards does not match.
				_currWord = "";
				foreach (Button but in _selectedWord)
					_currWord += but.Text;

				//Wrong word
				if (!_wordToFind.Contains (_currWord)) {
					//Wrong Sound, wrong color of the letters
					if (_currWord.Length != 0)
						Audio.Play ("222_parolaSbagliata");

					// Letters of a wrong word go back to their earlier glow: new ones turn
					// transparent, and letters shared with a found word keep the found colour.
					foreach (Button but in _selectedWord) {
						if (but.ImageColor == _glowColor)
							but.ImageColor = Color.Transparent;
						else if (but.ImageColor == _glowColorIntersect)
							but.ImageColor = _glowSelectedColor;
					}
				} else {
					//Right Sound, Right color and sum of the right words
					Audio.Play ("222_parolaGiusta");

					foreach (Button but in _selectedWord) {
						but.ImageColor = _glowSelectedColor;
						but.FontColor = _selectedLetterColor;
					}
				}

				// Runs before the selection is cleared so an override can still read _selectedWord
				// and _currWord.
				OnWordComplete ();

				// Release ends the stroke: the selection, the expected next button and the
				// direction are all reset.
				_selectedWord.Clear ();
				_isWriting = false;
				_nextButton = null;
				_direction = Vector2.Zero;
			}

			// Tags are "x_y_Letter", so parts 0 and 1 are the grid column and row; pos is null
			// whenever _nextButton is null.
			string[] pos = (_nextButton != null ? _nextButton.Tag.Split ('_') : null);

			// The tracking below needs two letters and a set direction, and _nextButton has been
			// set by then; with a zero direction none of the three branches runs.
			if (_isWriting && _selectedWord.Count >= 2) {

				//Se i due pezzi della mate non sono nulli PEZZO DIAGONALE
				if (_direction.X != 0 && _direction.Y != 0) {
					// y = m*x + q; mi dà la retta che mi interessa
					float m = (_direction.X == _direction.Y ? 1 : -1);
					float q = (-m * _nextButton.Rectangle.Center.X) + (_nextButton.Rectangle.Center.Y);

					// Distance from the cursor to the line of slope m through the next button's
					// centre, divided by sqrt(1+m²): for m = ±1 a raw gap of 28 becomes about
					// 19.8, so it passes the 20 limit.
					float distToLine = Math.Abs (input.CursorPosition.ToRelative ().Y - (m * input.CursorPosition.ToRelative ().X + q));
					distToLine = (float)(distToLine / Math.Sqrt (1 + Math.Pow (m, 2)));

					if (distToLine < 20) {

						AddLetter (_nextButton);

						// The next button only moves on while x and y plus the step stay inside
						// 0.._count-1; at the edge it stays put, and AddLetter skips it when it is
						// already the last letter.
						if ((System.Convert.ToInt32 (pos [0]) + _direction.X) >= 0 && (System.Convert.ToInt32 (pos [0]) + _direction.X) <= (_count - 1) && 
							(System.Convert.ToInt32 (pos [1]) + _direction.Y) >= 0 && (System.Convert.ToInt32 (pos [1]) + _direction.Y) <= (_count - 1))

							_nextButton = _buttonMatrix [MathHelper.Clamp ((int)(System.Convert.ToInt32 (pos [0]) + _direction.X), 0, _count - 1), MathHelper.Clamp ((int)(System.Convert.ToInt32 (pos [1]) + _direction.Y), 0, _count - 1)];
					}
				}

				//Se la X e la Y della direzione sono diverse, vuol dire che sto scorrendo anche in orizzontale  PEZZO ORIZZONTALE
				if (_direction.X != 0 && _direction.Y == 0) {
					float diff = Math.Abs (input.CursorPosition.ToRelative ().X - _nextButton.Rectangle.Center.X);
					if (diff < 20) {
						AddLetter (_nextButton);
						// Clamping keeps the index in range at the edge, so the same last button
						// is offered again and AddLetter ignores it.
						_nextButton = _buttonMatrix [MathHelper.Clamp ((int)(System.Convert.ToInt32 (pos [0]) + _direction.X), 0, _count - 1), System.Convert.ToInt32 (pos [1])];
					}
				}

				//Se la X e la Y della direzione sono diverse, vuol dire che sto scorrendo in verticale PEZZO VERTICALE
				if (_direction.X == 0 && _direction.Y != 0) {
					float diff = Math.Abs (input.CursorPosition.ToRelative ().Y - _nextButton.Rectangle.Center.Y);
					if (diff < 20) {
						AddLetter (_nextButton);
						_nextButton = _buttonMatrix [System.Convert.ToInt32 (pos [0]), MathHelper.Clamp ((int)(System.Convert.ToInt32 (pos [1]) + _direction.Y), 0, _count - 1)];
					}
				}
			}

			// Checked after the release branch, so a held button starts or keeps a stroke for the
			// next frame.
			if (input.IsButtonDown (MouseButton.LeftButton)) {
				_isWriting = true;
			}

			base.HandleInput (input);
		}

		public override void Update (GameTime gameTime)
		{
			this._nextEventTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;

			switch (this._gameState) {
				case GameState.Tutorial:
				{
					if (this._nextEventTime < 0.0f)
					{
						SetState (GameState.Play);
					}
				}
				break;

				case GameState.Play:
				{
					_animationWordSound -= (float)gameTime.ElapsedGameTime.TotalSeconds;
					// Play only ends once the list of words is empty, and nothing here removes
					// entries from it.
					if (_wordToFind.Count == 0)
						SetState (GameState.End);

					// -60 is the idle value; a value set between 0 and -50 counts down and plays
					// the sound once when it drops below zero, then returns to -60.
					if (_animationWordSound < 0.0f && _animationWordSound > -50.0f) {
						Audio.Play ("222_scomparire");
						_animationWordSound = -60.0f;
					}

				}
				break;

				case GameState.End:
				{
					if (this._nextEventTime < 0.0f)
					{
						this._finished = true;
					}
				}
				break;
			}

			base.Update (gameTime);
		}

		protected override void LayoutControls ()
		{
			//We set the position of the letter matrix
			for (int x = 0; x < this._count; x++) {
				for (int y = 0; y < this._count; y++) {
					AnchorControl (this._buttonMatrix [x, y], _scale * 0.65f, _positionMatrix [x, y].X, _positionMatrix [x, y].Y);
				}
			}

			for (int i = 0; i < _wordButton.Count; i++) {
				// Word labels are laid out in columns of four: i / 4 picks the column through
				// _stepWord.Y, and i % 4 picks the row through _stepWord.X.
				AnchorControl (_wordButton [i], this._scaleWord, _positionWord.X + _stepWord.Y * (int)(i / 4), _positionWord.Y + _stepWord.X * (i % 4));
			}

			//Let's play!
			SetState (GameState.Play);

			base.LayoutControls ();
		}

		protected virtual void SetState (GameState gameState)
		{
			this._gameState = gameState;

			switch (this._gameState) {
				case GameState.Tutorial:
				{
					this._nextEventTime = 1.0f;
				}
				break;

				case GameState.End:
				{
					Audio.Play ("222_vittoria");

					this._nextEventTime = 2.0f;
				}
				break;
			}
		}
			
		protected override GoalStatus CheckGoalStatus ()
		{
			if (!this._finished)
				return GoalStatus.Active;

			return GoalStatus.Won;
		}

		protected virtual void OnWordComplete()
		{

		}

		protected void AddLetter(Button me)
		{
			// A button is added unless it is already the last one selected; this stops repeat taps
			// and the clamped next button from adding the same letter twice.
			if ((_selectedWord.Count != 0 && me != _selectedWord.Last()) || _selectedWord.Count == 0) {
				Audio.Play ("222_toccoLettera");

				Particles.Spawn ("WS_selection", "Wordsearch", me.Rectangle.Center.ToAbsolute (), Vector2.Zero, 0.0f, 0.1f, ParticlePosition.Below);

				// Intersect colour marks a letter shared by the current stroke and a word already
				// found, so a failed stroke can restore it.
				if (me.ImageColor == Color.Transparent)
					me.ImageColor = _glowColor;
				else if (me.ImageColor == _glowSelectedColor)
					me.ImageColor = _glowColorIntersect;
				
				_selectedWord.Add (me);
			}
		}

		protected void button_Pressed (object sender, EventArgs e)
		{
			Button me = (Button)sender;
			// The first letter can be any button; direction is fixed by the second.
			if (_selectedWord.Count == 0) {
				AddLetter (me);
				return;
			}

			// Buttons already in the stroke are ignored, so a stroke cannot turn back on itself.
			if (_selectedWord.Count > 0 && !_selectedWord.Contains (me)) {
				string[] pos = _selectedWord [_selectedWord.Count - 1].Tag.Split ('_');
				int previousX = System.Convert.ToInt32 (pos [0]);
				int previousY = System.Convert.ToInt32 (pos [1]);

				pos = me.Tag.Split ('_');
				int currentX = System.Convert.ToInt32 (pos [0]);
				int currentY = System.Convert.ToInt32 (pos [1]);

				//I checked whether I have pressed the next button
				if ((Math.Abs (previousX - currentX) + Math.Abs (previousY - currentY)) == 1) {
					//If there was only one letter, I must memorize the direction anyway
					if (_selectedWord.Count == 1) {
						AddLetter (me);
						_nextButton = _buttonMatrix [MathHelper.Clamp ((int)(currentX + (currentX - previousX)), 0, _count - 1), MathHelper.Clamp ((int)(currentY + (currentY - previousY)), 0, _count - 1)];
						this._direction = new Vector2 ((float)(currentX - previousX), (float)(currentY - previousY));
					}
				
					//The other case, if the two coordinates of my actual button stay same with the older two, I'm coherent with the word
					//But I must check so that I don't add the same button that I pressed twice
					else {
						pos = _selectedWord [_selectedWord.Count - 2].Tag.Split ('_');
						int oldX = System.Convert.ToInt32 (pos [0]);
						int oldY = System.Convert.ToInt32 (pos [1]);

						// A third letter must stay on the same column or row as the two before it.
						if ((currentX == previousX && previousX == oldX) || (currentY == previousY && previousY == oldY)) {
							AddLetter (me);

							_nextButton = _buttonMatrix [MathHelper.Clamp ((int)(currentX + (previousX - oldX)), 0, _count - 1), MathHelper.Clamp ((int)(currentY + (previousY - oldY)), 0, _count - 1)];

							this._direction = new Vector2 ((float)(previousX - oldX), (float)(previousY - oldY));
						}
					}
				}

				//Otherwise, I check if I pressed the hypotenuse button
				if (Math.Abs (previousX - currentX) == 1 && Math.Abs (previousY - currentY) == 1) {
					//Whether I only have the "FId", I must memorize the direction
					if (_selectedWord.Count == 1) {
						AddLetter (me);
						_nextButton = _buttonMatrix [MathHelper.Clamp ((int)(currentX + (currentX - previousX)), 0, _count - 1), MathHelper.Clamp ((int)(currentY + (currentY - previousY)), 0, _count - 1)];
						this._direction = new Vector2 ((float)(currentX - previousX), (float)(currentY - previousY));
					} else {
						pos = _selectedWord [_selectedWord.Count - 2].Tag.Split ('_');
						int oldX = System.Convert.ToInt32 (pos [0]);
						int oldY = System.Convert.ToInt32 (pos [1]);

						//I change the slope of the line along which I moving
						if ((currentX - previousX == previousX - oldX) && (currentY - previousY == previousY - oldY)) {
							AddLetter (me);

							_nextButton = _buttonMatrix [MathHelper.Clamp ((int)(currentX + (previousX - oldX)), 0, _count - 1), MathHelper.Clamp ((int)(currentY + (previousY - oldY)), 0, _count - 1)];
							this._direction = new Vector2 ((float)(previousX - oldX), (float)(previousY - oldY));
						}
					}
				}
			}

		}

		#endregion
	}
}
