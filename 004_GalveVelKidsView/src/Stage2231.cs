/*
 * Runs a crossword-style word game on a 12×12 letter grid, with decorative fireworks and a
 * rotating star. Concrete stages load a comma-separated word list and a grid of strings from
 * localized resources, with '0' marking an empty cell. The shared base then builds one
 * hidden-letter button per cell and one draggable word control per entry. LayoutControls enters
 * Play, which reveals the first and last letter of each multi-letter run and offers words one at a
 * time. Dropping a word on a cell whose row or column run spells it reveals that run, and after
 * the last word the End state waits two seconds before reporting success.
 */
using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.Helpers;
using GalveVel.Kids;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;
using GalveVel.Core.Render;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;
using GalveVel.Core.Input;

namespace GalveVel.Kids.View
{
	public class RootStage223 : PlayView
	{
		#region Firework Class

		/// <summary>
		/// Decorative projectile moved by Update and drawn by CanvasPanel_Render; Position advances
		/// from StartPosition along Direction until the firework explodes.
		/// </summary>
		protected class Firework
		{
			public Vector2 StartPosition;
			public Vector2 Position;
			public Vector2 Direction;
			public float Speed;
			public int MaxDistance;
			public string ParticleName;

			public Firework(float speed, Vector2 startPosition, Vector2 direction)
			{
				// The hash-code string is the key for this firework's trail in Particles, so
				// Spawn, Move and Remove all reach the same effect through it.
				this.ParticleName = this.GetHashCode().ToString();
				this.StartPosition = startPosition;
				this.Position = this.StartPosition;
				this.Speed = speed;
				this.Direction = direction;
			}

			/// <summary>
			/// Straight-line distance covered so far, compared with 250 in Update to decide when
			/// the firework explodes.
			/// </summary>
			public float Distance()
			{
				return (this.Position - this.StartPosition).Length();
			}
		}

		#endregion

		#region Game State

		/// <summary>
		/// Tutorial and End each wait on _nextEventTime before moving on; Play is the state in
		/// which words can be dragged.
		/// </summary>
		protected enum GameState
		{
			Tutorial,
			Play,
			End,
		}

		protected GameState _gameState;

		#endregion

		#region Fields

		protected bool _finished;

		/// <summary>
		/// Countdown in seconds shared by all states: Tutorial and End advance once it drops below
		/// zero, and in Play it delays showing the next word after a correct drop.
		/// </summary>
		protected float _nextEventTime;

		protected float _scale;

		/// <summary>
		/// One button per grid cell, indexed [row, column] like _letterMatrix; its Text holds the
		/// cell's letter but the font starts transparent, so a letter shows only once its FontColor
		/// is set.
		/// </summary>
		protected Button[,] _buttonMatrix;

		/// <summary>
		/// Grid side length for both square arrays; every stage's matrix resource must supply at
		/// least this many rows and characters per row.
		/// </summary>
		protected int _countMatrix;

		protected Vector2 _startPositionMatrix;

		protected float _stepMatrix;

		protected ImageFrame _star;


		/// <summary>
		/// Filled by the concrete stage before base LoadControls runs; '0' marks an empty cell and
		/// any other character is a letter.
		/// </summary>
		protected char[,] _letterMatrix;

		/// <summary>
		/// Words in the order they are offered; _wordToPlace holds the matching controls at the
		/// same indices.
		/// </summary>
		protected List<String> _wordToFind;

		protected List<BlockyWord> _wordToPlace;

		protected string _glowImg;

		protected Color _glowColor;

		/// <summary>
		/// The word currently being dragged, set when a drag begins and cleared when the drop ends.
		/// </summary>
		protected BlockyWord _blockyWord;

		/// <summary>
		/// Maximum distance from a cell center for that cell to count as hit, used both for
		/// rotating a dragged word and for the drop test.
		/// </summary>
		protected float _accuracy;

		/// <summary>
		/// Index of the word currently offered; once it equals the word count, the End state
		/// begins.
		/// </summary>
		protected int _currWord;

		protected Color _fontColor;

		protected Color _wordColor;

		protected CanvasPanel _canvasPanel;

		protected XTexture2D _fireworkTexture;

		protected List<Firework> _fireworks;

		/// <summary>
		/// Seconds until the next firework spawns; it is not set in the constructor, so it starts
		/// at zero and the first firework spawns on the first Update.
		/// </summary>
		protected float _fireworkSpawnCountdown;

		#endregion

		#region Constructor

		public RootStage223(GameDirector director) : base(director)
		{
			this._countMatrix = 12;
			this._buttonMatrix = new Button[this._countMatrix, _countMatrix];

			this._finished = false;

			this._scale = .65f;

			this._wordToFind = new List<string>();
			this._wordToPlace = new List<BlockyWord>();

			this._blockyWord = null;
			this._accuracy = 32f;

			this._currWord = 0;
			this._fontColor = Color.Black;

			this._fireworks = new List<Firework>();
		}

		#endregion

		#region Public Methods

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Set before the base call; each concrete stage sets its own values and then calls
			// this method, so all of them are in place when the base initialization runs.
			this.IsLandscape = false;

			base.Initialize(controllingPlayer, settings);
		}

		/// <summary>
		/// Relies on _letterMatrix and _wordToFind being filled already by the subclass; creates
		/// the cell buttons, the word controls, the star and the firework canvas, then lets the
		/// base finish loading.
		/// </summary>
		public override void LoadControls()
		{
			this._glowImg = "circle";
			this._glowColor = Color.Yellow * 0.7f;

			//Inisializzo posizione della matrice nel cruciverba
			this._startPositionMatrix = new Vector2(-190f, 230f);

			//Spazio che divide le caselle del cruciverba
			this._stepMatrix = 42f;

			for (int r = 0; r < this._countMatrix; r++)
			{
				for (int c = 0; c < this._countMatrix; c++)
				{
					Button button = new Button();
					
					// IDs follow the row_column_Letter pattern; for example, cell (2, 3) becomes
					// "2_3_Letter".
					button.ID = r + "_" + c + "_Letter";
					button.Tag = button.ID;
					button.Image = this._glowImg;
					button.ImageColor = Color.White * 0.7f;
					button.FontColor = Color.Transparent;
					button.Text = this._letterMatrix[r, c].ToString();

					// Empty cells still get a button so the array has no gaps, but that button is
					// hidden.
					if (this._letterMatrix[r, c] == '0')
						button.IsVisible = false;
					
					this._buttonMatrix[r, c] = button;

					this.UI.Controls.Add(button);			
				}				
			}

			// All word controls start hidden; SetState and Update reveal them one at a time in
			// list order.
			for (int t = 0; t < this._wordToFind.Count; t++)
			{
				BlockyWord word = new BlockyWord();
				
				word.ID = t + "_Word";
				word.BlockImage = "circle";
				word.BlockSpacing = -20;
				word.BlockScale = .5f;
				word.BlockColor = Color.GreenYellow;
				word.FontColor = this._wordColor;
				word.Trasparency = .8f;
				word.Tag = word.ID;
				word.IsVisible = false;
				word.Text = this._wordToFind[t];
				
				this._wordToPlace.Add(word);
				this.UI.Controls.Add(word);
			}

			ImageFrame star = new ImageFrame();

			star.ID = "Star1";
			star.Image = "2231_stella";
			star.IsEnabled = false;

			this._star = star;
			this.UI.Controls.Add(this._star);

			this._canvasPanel = new CanvasPanel();
			this._canvasPanel.ID = "CanvasPanelFirework";
			// Fireworks are drawn through this panel's Render event rather than in Draw.
			this._canvasPanel.Render += new EventHandler<CanvasRenderEventArgs>(this.CanvasPanel_Render);

			this.UI.Controls.Add(this._canvasPanel);

			base.LoadControls();
		}

		public override void Prepare()
		{
			// CanvasPanel_Render uses this texture every frame that fireworks exist.
			this._fireworkTexture = GameContext.Current.Resources.GetXTexture("2231_firework", null);
			
			base.Prepare();
		}

		public override void Update(GameTime gameTime)
		{
			// All timers count down by the frame's elapsed seconds, and the star's Angle grows by
			// the same amount.
			float deltaTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

			this._fireworkSpawnCountdown -= deltaTime;

			this._nextEventTime -= deltaTime;

			this._star.Angle += deltaTime;

			// On expiry a new delay of 1 to 5 seconds is drawn. One firework is launched from a
			// random X between 20% and 25% of the reference width, 30 units beyond either the
			// bottom or the top edge, with a base heading that depends on the chosen edge.
			if (this._fireworkSpawnCountdown <= 0f)
			{
				// Reset spawn delay.
				this._fireworkSpawnCountdown = Randomizer.RandomFloat(1f, 5f);

				float startX = Randomizer.RandomFloat(0.2f, 0.25f) * GameUI.ReferenceWidth;
				float startY;
				float startAngle;
				if (Randomizer.TrueOrFalse())
				{
					startAngle = 3.926991f;
					startY = GameUI.ReferenceHeight + 30f;
				}
				else
				{
					startAngle = 2.3561945f;
					startY = -30f;
				}

				// Randomize starting angle.
				startAngle = Randomizer.Variance(startAngle, 20f);

				// Create new firework.
				Firework firework = new Firework(Randomizer.RandomFloat(100f, 150f),
					GameUI.ToAbsolute(startX, startY), MathCommon.GetDirectionFromAngle(startAngle));

				// Spawn trail particle
				Particles.Spawn(firework.ParticleName, "FireworkTrace", firework.Direction);

				// Setup entity.
				this._fireworks.Add(firework);
			}

			// Update all fireworks.
			for (int i = this._fireworks.Count - 1; i >= 0; i--)
			{
				// The loop runs backwards so RemoveAt does not skip the element after a removed
				// one.
				Firework firework = this._fireworks[i];

				// A firework flies while it is within 250 units of its start and right of X = 50;
				// at speed 100 it explodes after 2.5 seconds unless it crosses X = 50 first.
				if (firework.Distance() < 250f && firework.Position.X > 50f)
				{
					// Calculate new position.
					firework.Position += firework.Direction * firework.Speed * deltaTime;

					// Move trail particle with the new position.
					Particles.Move(firework.ParticleName, firework.Position);
				}
				else
				{
					// Stop and remove trail particle.
					Particles.Remove(firework.ParticleName);

					// Spawn explosion particle
					Particles.Spawn(Randomizer.TrueOrFalse() ? "FireworkExplosion1" : "FireworkExplosion0",
						firework.Position, 0f);

					// Remove this entity since it has exploded.
					this._fireworks.RemoveAt(i);
				}
			}
			
			if (this._gameState == GameState.Tutorial)
			{
				// Tutorial moves to Play once the 3-second countdown set by SetState runs out.
				if (this._nextEventTime < 0)
					this.SetState(GameState.Play);
			}
			else if (this._gameState == GameState.Play)
			{
				// After a correct drop _nextEventTime is 1, so the next word appears one second
				// later.
				if (!this._wordToPlace[this._currWord].IsVisible && this._nextEventTime < 0)
					this._wordToPlace[this._currWord].IsVisible = true;

				if (this._blockyWord != null)
				{
					InputController input = GameContext.Current.Input;

					// On each cursor move the orientation defaults to Horizontal. For any cell
					// within _accuracy of the cursor, a column run selects Vertical, a row run
					// overrides it with Horizontal, and a column run equal to the dragged word
					// wins with Vertical; later matching cells override earlier ones.
					if (input.IsCursorMoving)
					{
						ControlFlow flow = this._blockyWord.WordFlow;
						this._blockyWord.WordFlow = ControlFlow.Horizontal;

						for (int r = 0; r < this._countMatrix; r++)
						{
							for (int c = 0; c < this._countMatrix; c++)
							{
								// The cursor is converted to relative coordinates to match the
								// button rectangles.
								float distance = (GameUI.ToRelative(input.CursorPosition) - this._buttonMatrix[r, c].Rectangle.Center).Length();

								if (distance < this._accuracy)
								{
									List<String> temp = this.GetWordsFromPosition(r, c);

									if (temp[1] != "")
									{
										this._blockyWord.WordFlow = ControlFlow.Vertical;
									}

									if (temp[0] != "")
									{
										this._blockyWord.WordFlow = ControlFlow.Horizontal;
									}

									if (temp[1].Equals(this._blockyWord.Text))
										this._blockyWord.WordFlow = ControlFlow.Vertical;
								}
							}
						}

						// The turning sound plays only when the orientation differs from the one
						// before this movement.
						if (flow != this._blockyWord.WordFlow)
							this.Audio.Play("223_girare");
					}
				}
			}
			else if (this._gameState == GameState.End)
			{
				if (this._nextEventTime < 0)
					this._finished = true;				
			}

			base.Update(gameTime);
		}

		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);
		}

		#endregion

		#region Protected Methods

		protected override GoalStatus CheckGoalStatus()
		{
			// Succeeds only after the End state's two-second wait has set _finished.
			if (this._finished)
				return GoalStatus.YouSucceeded;

			return GoalStatus.ContinuePlaying;
		}

		protected override void LayoutControls()
		{
			//Board del cruciverba
			for (int r = 0; r < this._countMatrix; r++)
			{
				for (int c = 0; c < this._countMatrix; c++)
				{
					// Cell (r, c) sits at X = -190 + 42·r and Y = 230 − 42·c with scale 0.65·0.65;
					// for example, (2, 3) lands at (-106, 104).
					this.AnchorControl(this._buttonMatrix[r, c], this._scale * .65f, this._startPositionMatrix.X + this._stepMatrix * r, this._startPositionMatrix.Y - c * this._stepMatrix);
				}
			}

			// All word controls share one anchor point; only the current word is visible.
			for (int i = 0; i < this._wordToFind.Count; i++)
				this.AnchorControl(this._wordToPlace[i], this._scale, +384f, 0);

			//Stella rotante
			this.AnchorControl(this._star, this._scale, +330f, -1);
			
			// Entering Play here attaches the drag handlers and reveals the first and last
			// letters, so it needs the buttons and words already created.
			this.SetState(GameState.Play);

			base.LayoutControls();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Runs the entry actions of each state. Entering Play adds both drag handlers, so each
		/// entry into Play subscribes them again.
		/// </summary>
		private void SetState(GameState gameState)
		{
			this._gameState = gameState;

			switch (this._gameState)
			{
				case GameState.Tutorial:
					this._nextEventTime = 3f;
					break;

				case GameState.Play:
					this.MouseDragBegin += new EventHandler<MouseDragEventArgs>(this.RootStage223_DragBegin);
					this.MouseDragEnd += new EventHandler<MouseDragEventArgs>(this.RootStage223_DragEnd);

					// The current word is shown immediately on entering Play, without waiting on
					// the timer.
					this._wordToPlace[this._currWord].IsVisible = true;

					this.ShowFirstAndLastLetter();
					break;

				case GameState.End:
					this.Audio.Play("223_vittoria");

					this._nextEventTime = 2f;
					break;
			}
		}

		/// <summary>
		/// Returns two entries: index 0 is the run of letters through (row, column) along the array
		/// row, and index 1 is the run along the array column; a run shorter than two letters gives
		/// "". For example, if a row reads 0CAT0 and column is 2, the left walk stops at column 0,
		/// the read starts at 1 and yields "CAT". If the start cell is itself '0', the walk does
		/// not move and the read covers the run that begins just after it.
		/// </summary>
		private List<String> GetWordsFromPosition(int row, int column)
		{
			List<String> result = new List<String>();
						
			int c = column;
			int r = row;
			string word = "";

			//Controllo orizzontale → verso sinistra dove sposto la colonna a sinistra
			while (c >= 0 && this._letterMatrix[r,c] != '0')
				c -= 1;

			// Steps back onto the first letter, whether the walk stopped at a '0' or at index -1.
			c += 1;

			while (c < this._countMatrix && this._letterMatrix[r, c] != '0')
			{
				word += this._letterMatrix[r, c];
				c += 1;
			}

			if (word.Length > 1)
				result.Add(word);
			else
				result.Add("");

			//Controllo verticale → verso l'alto dove sposto la riga in alto
			word = "";
			c = column;
			r = row;

			while (r >= 0 && this._letterMatrix[r, c] != '0')
				r -= 1;

			r += 1;
			
			while (r < this._countMatrix && this._letterMatrix[r, c] != '0')
			{			
				word += this._letterMatrix[r, c];
				r += 1;
			}

			if (word.Length > 1)
				result.Add(word);
			else
				result.Add("");
			
			return result;
		}

		/// <summary>
		/// Scans every row and then every column, tracking where each run of letters starts. When a
		/// run of at least two letters ends at a '0' or at the grid edge, its first and last
		/// buttons get the visible font color. For example, a row 0CAT0 reveals C at column 1 and T
		/// at column 3; single letters stay hidden.
		/// </summary>
		private void ShowFirstAndLastLetter()
		{
			// Controlla le righe di parole della matrice e fa vedere la prima e l'ultima lettera
			for (int r = 0; r < this._countMatrix; r++)
			{
				int tempLeft = 0;
				bool isSave = false;

				for (int c = 0; c < this._countMatrix; c++)
				{
					if (this._letterMatrix[r, c] != '0' && isSave == false)
					{
						tempLeft = c;
						isSave = true;
					}
					else
					{
						if (this._letterMatrix[r, c] == '0')
						{
							if (isSave == true)
							{
								isSave = false;

								// Here c is the '0' just after the run, so c − tempLeft is the run
								// length and c − 1 is its last cell.
								if ((c - tempLeft) > 1)
								{
									this._buttonMatrix[r, c - 1].FontColor = this._fontColor;
									this._buttonMatrix[r, tempLeft].FontColor = this._fontColor;
								}
							}
						}
					}
				}

				// A run still open after the last column ends at the grid edge, so its length is
				// counted up to _countMatrix.
				if (isSave == true)
				{
					if ((this._countMatrix - tempLeft) > 1)
					{
						this._buttonMatrix[r, this._countMatrix - 1].FontColor = this._fontColor;
						this._buttonMatrix[r, tempLeft].FontColor = this._fontColor;
					}
				}
			}

			// Controlla le colonne di parole della matrice e fa vedere la prima e l'ultima lettera
			for (int l = 0; l < this._countMatrix; l++)
			{
				int tempUpper = 0;
				bool isSave = false;

				for (int r = 0; r < this._countMatrix; r++)
				{
					if (this._letterMatrix[r, l] != '0' && isSave == false)
					{
						tempUpper = r;
						isSave = true;
					}
					else
					{
						if (this._letterMatrix[r, l] == '0')
						{
							if(isSave == true)
							{
								isSave = false;

								if ((r - tempUpper) > 1)
								{
									this._buttonMatrix[r - 1, l].FontColor = this._fontColor;
									this._buttonMatrix[tempUpper, l].FontColor = this._fontColor;
								}
							}
						}
					}
				}

				if (isSave == true)
				{
					if ((this._countMatrix - tempUpper) > 1)
					{
						this._buttonMatrix[this._countMatrix - 1, l].FontColor = this._fontColor;
						this._buttonMatrix[tempUpper, l].FontColor = this._fontColor;
					}
				}
			}
		}

		/// <summary>
		/// Repeats the row and column scans of GetWordsFromPosition. For each run of at least two
		/// letters that equals word, every button in that run gets the visible font color; if both
		/// runs match, both are revealed.
		/// </summary>
		private void ShowWord(string word, int row, int column)
		{
			int c = column;
			int r = row;
			string tempWord = "";

			//Controllo la riga
			while (c >= 0 && this._letterMatrix[r, c] != '0')
				c -= 1;

			c += 1;
			
			while (c < this._countMatrix && this._letterMatrix[r, c] != '0')
			{
				tempWord += this._letterMatrix[r, c];
				c += 1;
			}

			if (tempWord.Length > 1 && word == tempWord)
			{
				// After the read, c is one past the run's end, so subtracting the run length
				// returns to its first cell.
				c -= tempWord.Length;

				while (c < this._countMatrix && this._letterMatrix[r, c] != '0')
				{
					this._buttonMatrix[r, c].FontColor = this._fontColor;
					c += 1;
				}
			}

			//Controllo la colonna
			c = column;
			r = row;
			tempWord = "";

			while (r >= 0 && this._letterMatrix[r, c] != '0')
				r -= 1;

			r += 1;

			while (r < this._countMatrix && this._letterMatrix[r, c] != '0')
			{
				tempWord += this._letterMatrix[r, c];
				r += 1;
			}

			if (tempWord.Length > 1 && word == tempWord)
			{
				r -= tempWord.Length;

				while (r < this._countMatrix && this._letterMatrix[r, c] != '0')
				{
					this._buttonMatrix[r, c].FontColor = this._fontColor;
					r += 1;
				}
			}
		}
		
		#endregion



		/// <summary>
		/// Draws each firework texture centered on its position, rotated to face its direction, at
		/// 0.4 times the display scale factor.
		/// </summary>
		private void CanvasPanel_Render(object sender, CanvasRenderEventArgs e)
		{
			for (int i = this._fireworks.Count - 1; i >= 0; i--)
			{
            	Firework firework = this._fireworks[i];
				e.SpriteBatch.Draw(this._fireworkTexture.Texture2D, firework.Position, this._fireworkTexture.Rectangle,
                               Color.White, MathCommon.GetAngleFromDirection(firework.Direction), this._fireworkTexture.Center,
                               this._displayScaleFactor*0.4f, SpriteEffects.None, e.RenderDepth);
			}
		}


		private void RootStage223_DragBegin(object sender, MouseDragEventArgs e)
		{
			// Only word controls are handled here; any other drag proceeds unchanged.
			if (!(e.Control is BlockyWord))
				return;

			// Disabled words and controls not created by this stage are refused.
			e.Cancel = !e.Control.IsEnabled || !this._wordToPlace.Contains((BlockyWord)e.Control);

			if (!e.Cancel)
			{
				e.Anchoring = DragDropAnchor.Center;

				// Stored so Update can rotate the word and the drop handler can check its text.
				this._blockyWord = (BlockyWord)e.Control;

				this.Audio.Play("223_prendoParola");
			}
		}

		private void RootStage223_DragEnd(object sender, MouseDragEventArgs e)
		{
			// By default the drop is refused and the word is pushed back; only a matching cell
			// changes this.
			e.Cancel = true;
			e.Action = MouseDropAction.PushBack;

			bool isFound = false;

			for (int r = 0; r < this._countMatrix; r++)
			{
				for (int c = 0; c < this._countMatrix; c++)
				{
					//Centro-del-controllo - posizione-button
					float distance = (e.Control.Rectangle.Center - this._buttonMatrix[r, c].Rectangle.Center).Length();
					
					// Every cell within _accuracy of the dropped word's center is tested, and the
					// first one whose row or column run equals the word ends the search.
					if (distance < this._accuracy && this._blockyWord != null)
					{
						//Controllo se PAROLA è corretta
						isFound = true;

						List<String> temp = this.GetWordsFromPosition(r, c);

						if (temp.Contains(this._blockyWord.Text))
						{							
							this.ShowWord(this._blockyWord.Text, r, c);
							this._blockyWord.IsVisible = false;

							this.Audio.Play("223_parolaGiusta");

							// One particle burst per letter of the placed word.
							foreach (Vector2 item in this._blockyWord.LetterPositions)
								Particles.Spawn("ColorShot1", GameUI.ToAbsolute(item), 0f);

							e.Cancel = false;
							e.Action = MouseDropAction.Nothing;
							this._blockyWord = null;

							// Advancing the index lets Update show the next word once the
							// one-second delay runs out.
							this._currWord++;

							if (this._currWord == this._wordToFind.Count)
								this.SetState(GameState.End);
							else
								this._nextEventTime = 1;

							return;
						}
					}
				}
			}

			// The wrong-word sound plays only if some cell was close enough but none matched; a
			// drop far from every cell is silent.
			if (isFound)
				this.Audio.Play("223_parolaSbagliata");

			// Orientation is reset so the word returns in its horizontal form.
			this._blockyWord.WordFlow = ControlFlow.Horizontal;
			this._blockyWord = null;
		}		
	}

	/// <summary>
	/// Common base for the stages below; it adds nothing to RootStage223.
	/// </summary>
	public class RootStage2231 : RootStage223
	{
		public RootStage2231(GameDirector director) : base(director) { }
	}

	public class Stage22311 : RootStage2231
	{
		public Stage22311(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Each stage sets its word color, music, background and localization context before
			// handing over to RootStage223.Initialize.
			this._wordColor = new Color(255, 0, 0); //FF0000

			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter23/Backgrounds/back_22311";

			// The context selects which localized word list and grid LoadControls reads.
			this.Localization.SetContext("CRUCI.11");

			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// Must fill _wordToFind and _letterMatrix before base.LoadControls, which builds the
			// buttons and word controls from them. Split keeps any spaces around commas as part of
			// the words.
			string[] temp = this.Localization.GetResource<string>("223_Words").Split(',');

			foreach(string item in temp)
				this._wordToFind.Add(item);

			string[] _matrix = this.Localization.GetResource<string[]>("223_Matrix");

			// The matrix resource needs at least 12 strings of at least 12 characters each, with
			// '0' for empty cells.
			this._letterMatrix = new char[this._countMatrix, this._countMatrix];

			for (int r = 0; r < this._countMatrix; r++)
			{
				for (int c = 0; c < this._countMatrix; c++)
				{
					this._letterMatrix[r, c] = _matrix[r][c];
				}
			}

			base.LoadControls();
		}
	}

	public class Stage22312 : RootStage2231
	{
		public Stage22312(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Same setup as Stage22311, with its own background and the CRUCI.12 context.
			this._wordColor = Color.Red; //FF0000

			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter23/Backgrounds/back_22312";

			this.Localization.SetContext("CRUCI.12");
			
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// Same loading as Stage22311; only the localization context set in Initialize differs.
			string[] temp = this.Localization.GetResource<string>("223_Words").Split(',');

			foreach (string item in temp)
				this._wordToFind.Add(item);

			string[] _matrix = this.Localization.GetResource<string[]>("223_Matrix");

			this._letterMatrix = new char[this._countMatrix, this._countMatrix];

			for (int r = 0; r < this._countMatrix; r++)
			{
				for (int c = 0; c < this._countMatrix; c++)
				{
					this._letterMatrix[r, c] = _matrix[r][c];
				}
			}

			base.LoadControls();
		}
	}

	public class Stage22313 : RootStage2231
	{
		public Stage22313(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Same setup as Stage22311, with its own background and the CRUCI.13 context.
			this._wordColor = new Color(0, 0, 255); //0000FF

			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter23/Backgrounds/back_22313";

			this.Localization.SetContext("CRUCI.13");
			
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// Same loading as Stage22311, so the words must come before the base call.
			string[] temp = this.Localization.GetResource<string>("223_Words").Split(',');

			foreach (string item in temp)
				this._wordToFind.Add(item);

			string[] _matrix = this.Localization.GetResource<string[]>("223_Matrix");

			this._letterMatrix = new char[this._countMatrix, this._countMatrix];

			for (int r = 0; r < this._countMatrix; r++)
			{
				for (int c = 0; c < this._countMatrix; c++)
				{
					this._letterMatrix[r, c] = _matrix[r][c];
				}
			}

			base.LoadControls();
		}		
	}

	public class Stage22314 : RootStage2231
	{
		public Stage22314(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Same setup as Stage22311, with its own background and the CRUCI.14 context.
			this._wordColor = Color.Red; //FF0000

			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter23/Backgrounds/back_22314";

			this.Localization.SetContext("CRUCI.14");

			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// Same loading as Stage22311, reading the resources of the CRUCI.14 context.
			string[] temp = this.Localization.GetResource<string>("223_Words").Split(',');

			foreach (string item in temp)
				this._wordToFind.Add(item);

			string[] _matrix = this.Localization.GetResource<string[]>("223_Matrix");

			this._letterMatrix = new char[this._countMatrix, this._countMatrix];

			for (int r = 0; r < this._countMatrix; r++)
			{
				for (int c = 0; c < this._countMatrix; c++)
				{
					this._letterMatrix[r, c] = _matrix[r][c];
				}
			}

			base.LoadControls();
		}
	}

	public class Stage22315 : RootStage2231
	{
		public Stage22315(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Same setup as Stage22311, with its own background and the CRUCI.15 context.
			this._wordColor = new Color(0, 0, 255); //0000FF

			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter23/Backgrounds/back_22315";

			this.Localization.SetContext("CRUCI.15");

			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// Same loading as Stage22311, reading the resources of the CRUCI.15 context.
			string[] temp = this.Localization.GetResource<string>("223_Words").Split(',');

			foreach (string item in temp)
				this._wordToFind.Add(item);

			string[] _matrix = this.Localization.GetResource<string[]>("223_Matrix");

			this._letterMatrix = new char[this._countMatrix, this._countMatrix];

			for (int r = 0; r < this._countMatrix; r++)
			{
				for (int c = 0; c < this._countMatrix; c++)
				{
					this._letterMatrix[r, c] = _matrix[r][c];
				}
			}

			base.LoadControls();
		}		
	}

	public class Stage22316 : RootStage2231
	{
		public Stage22316(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Same setup as Stage22311, with its own background and the CRUCI.16 context.
			this._wordColor = new Color(255, 86, 255); //FF56FF

			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter23/Backgrounds/back_22316";

			this.Localization.SetContext("CRUCI.16");

			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// Same loading as Stage22311, reading the resources of the CRUCI.16 context.
			string[] temp = this.Localization.GetResource<string>("223_Words").Split(',');

			foreach (string item in temp)
				this._wordToFind.Add(item);

			string[] _matrix = this.Localization.GetResource<string[]>("223_Matrix");

			this._letterMatrix = new char[this._countMatrix, this._countMatrix];

			for (int r = 0; r < this._countMatrix; r++)
			{
				for (int c = 0; c < this._countMatrix; c++)
				{
					this._letterMatrix[r, c] = _matrix[r][c];
				}
			}

			base.LoadControls();
		}		
	}

	public class Stage22317 : RootStage2231
	{
		public Stage22317(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Same setup as Stage22311, with its own background and the CRUCI.17 context.
			this._wordColor = new Color(255, 0, 0); //FF0000

			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter23/Backgrounds/back_22317";

			this.Localization.SetContext("CRUCI.17");

			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// Same loading as Stage22311, reading the resources of the CRUCI.17 context.
			string[] temp = this.Localization.GetResource<string>("223_Words").Split(',');

			foreach (string item in temp)
				this._wordToFind.Add(item);

			string[] _matrix = this.Localization.GetResource<string[]>("223_Matrix");

			this._letterMatrix = new char[this._countMatrix, this._countMatrix];

			for (int r = 0; r < this._countMatrix; r++)
			{
				for (int c = 0; c < this._countMatrix; c++)
				{
					this._letterMatrix[r, c] = _matrix[r][c];
				}
			}

			base.LoadControls();
		}
	}
}
