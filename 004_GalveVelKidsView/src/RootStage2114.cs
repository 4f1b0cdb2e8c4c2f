using GalveVel.Core.Helpers;
using GalveVel.Core.Input;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using GalveVel.Core.Render;
using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Kids.Logic;
using System;

namespace GalveVel.Kids.View
{
	/// <summary>
	/// Stage where four lanes of sweets leave the gates and the tray is dragged vertically to catch
	/// them; a subclass must set _foodName, _varietyCount, _gateName and _catcherName before
	/// LoadControls runs.
	/// </summary>
	public class RootStage2114 : RootStage211a
	{
		//*****************************************************************************
		// Attributi
		//*****************************************************************************

		protected string[] _foodName;
		/// <summary>
		/// Number of sweet kinds; the length of _foodName and _mission must equal it, and every
		/// random food index is taken in 0.._varietyCount - 1.
		/// </summary>
		protected int _varietyCount;

		//*****************************************************************************
		// Attributi lato grafico
		//*****************************************************************************

		//posizione y in 4 corsie
		protected float[] _posY;        
		//scostamento in x dei 8 oggetti durante l'animazione
        protected float[,] _currentShowoffset;
		//immagini in gioco identificate per righe e colonne
        protected Button[,] _currentShow;
		//numero di righe del tappeto
        protected int _currentShowRow;
		//numero di colonne del tappeto
        protected int _currentShowColumn;
		//vassoio contenitore
        protected Button _catcherContainer;
		//posizione del vassoio
        protected float _catcherX;
		//flag per prendere il contatto con il vassoio
        protected bool _lockOnCatcher;
		//immagini bocchette da cui partono i dolci
        protected ImageFrame[] _gates;
		//posizione delle bocchette
        protected float _gateX;

		//numero di oggetti da prendere in una missione per type di food
        protected int[] _mission;
		//ID della missione
        protected int _missionID;     
		//immagine che rappresenta il cibo della missione
		protected ImageFrame _foodMission;     
		//numero totale di missioni
        protected int _totalMission;
		//indice di spawn di food nell'arazzo
        protected int _currentShowIDX;
		//conteggio del cibo recuperato in una getta
        protected Label _foodCount;
		//posizione delle bocchette da cui parte la schiera di dolci 
        protected Vector2 _dockPosition;
		//stato del gioco nella missione
		protected RootStage2114.GameState _gameState;
		//tempo prima dell'evento definito
        protected float _nextEventTime;
		//livello finito
        protected bool _finished;
		//elementi per la gestione della velocita' dei dolci
        protected float[,] _baseVelocity;
        /// <summary>
        /// A sweet whose velocity equals _minSpeed is treated as already launched, and SetState
        /// hides it at the start of each briefing, so this value doubles as a marker.
        /// </summary>
        protected float _minSpeed;
        /// <summary>
        /// Equal to _minSpeed, so every launched sweet restarts from the same speed.
        /// </summary>
        protected float _maxSpeed;

        //posizioni ancore indicative
        protected float _baseX;
        /// <summary>
        /// Offsets of 1000 or more mean "parked off screen": LayoutControls and a catch write 1001,
        /// and UpdateFoodPosition skips such sweets.
        /// </summary>
        protected float _maxX;
        protected float _scale;


        /// <summary>
        /// Vertical gap between the pointer and the tray centre when the press starts, so the tray
        /// does not jump to put its centre under the finger.
        /// </summary>
        protected float _mouseYoffset;

        /// <summary>
        /// Relative x that a sweet's left edge must pass before it counts as falling and before its
        /// speed is reset.
        /// </summary>
        protected float _startXacc;

		protected ImageFrame _missionBriefingImg;
		protected Label _missionBriefingText;

		/// <summary>
		/// Half-extents of the catch box; LayoutControls builds the x one from the tray height and
		/// the y one from the width.
		/// </summary>
		protected float _xAccuracy;
		protected float _yAccuracy;

		protected bool[,] _isFalling;
		protected string _multiplierSymbol;

		protected string _gateName;
		protected string _catcherName;

		// ----------------------------------------------------------------------------

		public RootStage2114(GameDirector director)
			: base(director)
		{
			//numero totale di missioni
			this._totalMission = 5;
			//ID missione attuallmente selezionata
			this._missionID = 0;
			//stato del livello inizialmente falso
			this._finished = false;


			// attributi per la definizione della grafica

			//posizione x di partenza dei dolci
			this._baseX = -700.0f;
			//punto massimo di spostamento dei dolci
			this._maxX = 700.0f;
			//posizione centro del vassoio contenitore
			this._catcherX = 290f;
			//flag per agganciare il vassoio al mouse, inizialmente disattivato
			this._lockOnCatcher = false;
			// fattore di scala per il tappeto dei dolci - per attuale immagini
			this._scale = 0.65f;
			//dimensione righe e colonne di dolci, 4 corsie e 8 dolci per corsia
			this._currentShowRow = 4;
			// Eight slots per lane; _currentShowIDX wraps at this value, so one spawn tick per
			// slot makes a full cycle of eight seconds.
			this._currentShowColumn = 8;
			//definiamo le posizioni delle bocchette per le 4 corsie
			this._posY = new float[] { -238f, -81f, 81f, 238f };
			//definiamo le posizioni iniziali dei dolci
			this._currentShowoffset = new float[this._currentShowRow, this._currentShowColumn];
			//facciamo un array di 8 dolci che andranno a formare le corsie
			this._currentShow = new Button[this._currentShowRow, this._currentShowColumn];
			//velocità dei dolci che andranno a formare le corsie
			this._baseVelocity = new float[this._currentShowRow, this._currentShowColumn];
			//definiamo lo stato di caduta dei dolci
			this._isFalling = new bool[this._currentShowRow, this._currentShowColumn];
			//velocità di spawn dei dolci lenta
			this._minSpeed = 80f;
			//velocità di spawn dei dolci veloce
			this._maxSpeed = 80f;
			//posizione di spawn del singolo dolce
			this._currentShowIDX = 0;
			//posizione x delle bocchette
			this._gateX = -446;
			//le bocchette da cui partono e si muovono le corsie
			this._gates = new ImageFrame[this._currentShowRow];
			// simbolo moltiplicativo
			_multiplierSymbol = Localization.HasLowerCase ? "x" : "X";

		}

		/// <summary>
		/// Loads the UI view controls.
		/// </summary>
		public override void LoadControls()
		{
			//array di riferimento alle missioni
			this._mission = new int[this._varietyCount];
			//immagine della missione corrente
			this._foodMission = new ImageFrame();
			this._foodMission.ID = "MissionFood";
			this._foodMission.IsVisible = false;
			this.UI.Controls.Add(this._foodMission);
			//contatore dei cibi della missione corrente
			this._foodCount = new Label();
			this._foodCount.ID = "MissionCounter";
			this._foodCount.Text = "";
			this._foodCount.FontColor = Color.Black;
			this._foodCount.IsVisible = false;
			this.UI.Controls.Add(this._foodCount);
			//vassoio da agganciare con il puntatore
			this._catcherContainer = new Button();
			this._catcherContainer.ID = "ccontainer";
			this._catcherContainer.Image = _catcherName;
			this.UI.Controls.Add(this._catcherContainer);

			//tappeto di dolci in movimento
			for (int currentRow = 0; currentRow < this._currentShowRow; currentRow++)
			{
				for (int currentColumn = 0; currentColumn < this._currentShowColumn; currentColumn++)
				{
					//dolce
					Button foodTile = new Button();
					foodTile.ID = currentRow + "_" + currentColumn + "_card";
					foodTile.Tag = currentRow + "_" + currentColumn + "_card";
					// RandomInt is called with bounds 0 and _varietyCount - 1, used here as the
					// full set of valid indexes into _foodName.
					foodTile.Image = _foodName[Randomizer.RandomInt(0, this._varietyCount - 1)];
					foodTile.IsEnabled = false;
					//lo inseriamo nell'arazzo di dolci
					this._currentShow[currentRow, currentColumn] = foodTile;
					//lo aggiungiamo ai controlli
					this.UI.Controls.Add(foodTile);
				}
			}

			//bocchette di uscita per il tappeto di dolci in movimento
			for (int currentRow = 0; currentRow < this._currentShowRow; currentRow++)
			{
				this._gates[currentRow] = new ImageFrame();
				this._gates[currentRow].ID = currentRow + "gate";
				this._gates[currentRow].Tag = currentRow + "gate";
				this._gates[currentRow].Image = this._gateName;
				this.UI.Controls.Add(this._gates[currentRow]);
			}

			this._catcherContainer.Pressed +=
				new EventHandler<EventArgs>(Catcher_Pressed);

			this._catcherContainer.Click +=
				new EventHandler<EventArgs>(Catcher_Click);

			this._catcherContainer.Released +=
				new EventHandler<EventArgs>(Catcher_Released);

			this._missionBriefingImg = new ImageFrame();
			this._missionBriefingImg.ID = "MissionBriefingImg";
			this._missionBriefingImg.Tag = "MissionBriefingImg";
			// Placeholder image; NewMission swaps in the real target before the briefing is shown.
			this._missionBriefingImg.Image = this._foodName[0];
			this._missionBriefingImg.AdjustSizeByImage(1.5f);
			this._missionBriefingImg.IsVisible = false;
			this._missionBriefingImg.IsEnabled = false;
			this.UI.Controls.Add(this._missionBriefingImg);

			this._missionBriefingText = new Label();
			this._missionBriefingText.ID = "MissionBriefingTxt";
			this._missionBriefingText.Tag = "MissionBriefingTxt";
			this._missionBriefingText.Text = string.Format("{0} 0", _multiplierSymbol);
			this._missionBriefingText.FontColor = Color.Black;
			this._missionBriefingText.FontScale = 2f;
			this._missionBriefingText.IsVisible = false;
			this._missionBriefingText.IsEnabled = false;
			this.UI.Controls.Add(this._missionBriefingText);


			// Always call base.LoadControls
			base.LoadControls();
		}

		/// <summary>
		/// Gestore degli input utente.
		/// </summary>
		public override void HandleInput(InputController input)
		{
			// aggancio del puntatore al vassoio
			if (this._lockOnCatcher)
			{
				// The tray keeps its fixed x (_catcherX) and follows only the pointer's y, less
				// the offset taken when it was pressed.
				Vector2 cursorPosition = this.GetAnchorFromRelative(
					GameUI.ToRelative(input.CursorPosition).X,
					GameUI.ToRelative(input.CursorPosition).Y - this._mouseYoffset);

				// Clamp keeps the tray between the outer lanes; the lanes run from -238 to 238.
				cursorPosition.Y = MathHelper.Clamp(cursorPosition.Y, -280.0f, 280.0f);

				this.AnchorControl(this._catcherContainer, this._scale * 1.2f,
					this._catcherX, cursorPosition.Y);
			}


			base.HandleInput(input);
		}


		public override void Update(GameTime gameTime)
		{
			// count down the event timer
			this._nextEventTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;

			//aggiorna la posizione in base ad uno Xoffset incrementato ad ogni aggiornamento
			this.UpdateFoodPosition(gameTime);

			// Food keeps moving in every state, so sweets already out finish their run during the
			// briefing and the end phase.
			switch (this._gameState)
			{
				case GameState.PrepareToFight:
					if (this._nextEventTime < 0)
					{
						this._missionBriefingImg.IsVisible = false;
						this._missionBriefingText.IsVisible = false;
						this.SetState(GameState.RunningSequence);
					}

					break;

				case GameState.RunningSequence:
					// genero una nuova caduta di doci ogni volta
					if (this._nextEventTime < 0)
					{
						for (int currentRow = 0; currentRow < this._currentShowRow; currentRow++)
						{
							// Even slots launch in lanes 0 and 2 and odd slots in lanes 1 and 3,
							// so only two lanes fire on each tick and they alternate.
							if (this._currentShowIDX % 2 == 0) //pari
							{
								if (currentRow % 2 == 0) //pari
								{
									//genera nuovo dolce
									this.NewItem(currentRow, this._currentShowIDX);
								}
							}
							else //dispari
							{
								if (currentRow % 2 == 1) //dispari
								{
									//genera nuovo dolce
									this.NewItem(currentRow, this._currentShowIDX);
								}
							}
						}
						//aggiorna la colonna
						_currentShowIDX = (_currentShowIDX + 1) % _currentShowColumn;
						// next generation of dolci spawning after one second       
						this._nextEventTime = 1.0f;
					}

					// controllo collisioni
					this.CheckCollision();
					
					// Checked after collisions, so the catch that empties the last count moves
					// straight on to the next briefing in the same frame.
					if (this.CheckMissionEnd())
					{
						this.SetState(GameState.PrepareToFight);
					}
					break;

				case GameState.ShowEnd:
					//se e' finita
					if (this._nextEventTime < 0.0f)
					{
						// Only the flag is set here; CheckGoalStatus reports Completed from it the
						// next time it is asked.
						this._finished = true;
					}
					break;
				default:
					break;
			}

			// Always call base.Update
			base.Update(gameTime);
		}

		//*****************************************************************************

		/// <summary>
		/// Ottiene lo stato del gioco confrontando l'attuale stato con quello dell'obiettivo.
		/// </summary>
		/// <returns>Stato dell'obiettivo del gioco.</returns>
		protected override GoalStatus CheckGoalStatus()
		{
			if (this._finished)
			{
				return GoalStatus.YouSucceeded;
			}
			return GoalStatus.ContinuePlaying;
		}//*****************************************************************************

		/// <summary>
		/// Layout dell'interfaccia utente in sovraimpressione.
		/// </summary>
		protected override void LayoutHUD()
		{
			//BANNER - coordinate in relative pixels
			float borderWidth = GameUI.ReferenceWidth * BorderPercentage;
			float borderStrokeWidth = 4;

			//img mission briefing center of the screen
			Vector2 briefingPos1 = new Vector2(
				GameUI.ReferenceWidth / 2.0f,
				GameUI.ReferenceHeight / 2.0f - 80);
			briefingPos1 = this.GetAnchorFromRelative(briefingPos1.X, briefingPos1.Y);
			this.AnchorControl(this._missionBriefingText, this._scale, briefingPos1.X, briefingPos1.Y);

			Vector2 briefingPos2 = new Vector2(
				GameUI.ReferenceWidth / 2.0f - 50,
				GameUI.ReferenceHeight / 2.0f + 80);
			briefingPos2 = this.GetAnchorFromRelative(briefingPos2.X, briefingPos2.Y);
			this.AnchorControl(this._missionBriefingImg, this._scale, briefingPos2.X, briefingPos2.Y);

			// missione corrente
			Vector2 foodMissionPos = new Vector2(
				GameUI.ReferenceWidth - 130 - (borderStrokeWidth + borderWidth),
				GameUI.ReferenceHeight - 130 - borderStrokeWidth);
			foodMissionPos = this.GetAnchorFromRelative(foodMissionPos.X, foodMissionPos.Y);
			this.AnchorControl<ImageFrame>(this._foodMission, null, 1.0f, 0.0f, foodMissionPos.X, foodMissionPos.Y, "", true, null);

			Vector2 foodCountPos = new Vector2(
				GameUI.ReferenceWidth - 120 - (borderStrokeWidth + borderWidth),
				GameUI.ReferenceHeight - 130 - 100 - borderStrokeWidth);
			foodCountPos = this.GetAnchorFromRelative(foodCountPos.X, foodCountPos.Y);
			this.AnchorControl(this._foodCount, 1.0f,
				foodCountPos.X, foodCountPos.Y);

			// Always call base.LayoutHUD
			base.LayoutHUD();
		}

		//*****************************************************************************

		/// <summary>
		/// Layout dei controlli dell'interfaccia utente.
		/// </summary>
		protected override void LayoutControls()
		{
			//Inizializziamo il tappeto degli oggetti mentre muoiono oltre il limite
			for (int currentRow = 0; currentRow < this._currentShowRow; currentRow++)
			{
				for (int currentColumn = 0; currentColumn < this._currentShowColumn; currentColumn++)
				{
					//inizialmente offset fuori dello schermo
					this._currentShowoffset[currentRow, currentColumn] = 1001.0f;
					//e non visualizzati
					this._currentShow[currentRow, currentColumn].IsVisible = false;
					//con caduta disinnescata
					this._isFalling[currentRow, currentColumn] = false;


					//ancoriamo le cards (alla relativa posizione calcolata in base all'AR dello schermo corrente)
					this.AnchorControl(
						this._currentShow[currentRow, currentColumn],
						this._scale,
						0.0f,
						1000.0f);
				}
			}

			//ancoriamo il container
			this.AnchorControl(this._catcherContainer, this._scale * 1.2f, this._catcherX, 0.0f);
			// Width and height are swapped compared with x and y, so this reads the tray image as
			// if it were drawn rotated.
			_xAccuracy = _catcherContainer.Height / 2f;
			_yAccuracy = _catcherContainer.Width / 2f - 10f;

			//ancoriamo le bocchette
			for (int currentRow = 0; currentRow < _currentShowRow; currentRow++)
			{
				this.AnchorControl(this._gates[currentRow], this._scale,
					this._gateX, this._posY[currentRow]);
			}

			// Start line in relative units, taken from anchor x -410, which is just right of the
			// gates at -446.
			this._startXacc = this.GetRelativeFromAnchor(-410, 0).X;

			// The first briefing is started from layout, so every re-layout calls NewMission
			// again.
			this.SetState(GameState.PrepareToFight);

			// Always call the base class' implementation
			base.LayoutControls();
		}


		//*************************************************
		/// <summary> Imposta un nuovo stato di gioco.</summary>
		/// <param name="gameState">Stato di gioco.</param>
		//*************************************************
        private void SetState(GameState gameState)
        {
            this._gameState = gameState;

            switch (gameState)
            {
                case GameState.PrepareToFight:
                    for (int currentRow = 0; currentRow < _currentShowRow; currentRow++)
                    {
                        for (int currentColumn = 0; currentColumn < _currentShowColumn; currentColumn++)
                        {
                            // Velocity equal to _minSpeed marks sweets that passed the start line;
                            // they are hidden so the new briefing starts on a clear belt.
                            if (_baseVelocity[currentRow, currentColumn] == this._minSpeed)
                            {
                                this._currentShow[currentRow, currentColumn].IsVisible = false;
                            }
                        }
                    }

                    // Briefing stays on screen for 5 seconds before spawning resumes.
                    this._nextEventTime = 5.0f;
                    this.NewMission();
                    break;

                case GameState.RunningSequence:
                   this._nextEventTime = 1.0f;
                   break;

                case GameState.ShowEnd:
                    // prima avvisiamo che è finita e poi attiviamo un nuovo timer
                    Audio.Play("211_vittoria");
                    this._nextEventTime = 0.7f;
                    break;
            }
        }


        //**************************************************
        /// <summary> Settate nuovo attributo per il dolce generato.</summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        //**************************************************
        private void NewItem(int row, int column)
        {
            //genera nuovo dolce
            int foodType = Randomizer.RandomInt(0, this._varietyCount - 1);

            this._currentShow[row, column].Image = this._foodName[foodType];
            // Tag holds the food index as text; CheckCollision parses it back to find the matching
            // mission counter.
            this._currentShow[row, column].Tag = foodType.ToString();
            this._currentShow[row, column].IsVisible = true;
            this._currentShow[row, column].Trasparency = 1.0f;
            // Starts at rest; UpdateFoodPosition adds 200 units/s² until the start line, then sets
            // the speed to _minSpeed.
            this._baseVelocity[row, column] = 0;
            
			// Spawns 50 units right of the gate so the sweet appears at the gate's mouth.
			_currentShowoffset[row, column] = _gateX + 50f;

			this._isFalling[row, column] = false;

			this.AnchorControl(this._currentShow[row, column],
				this._scale,
				_currentShowoffset[row, column],
				_posY[row]);

			//aggiungiamo un'azione di scaling 
			Actions.AddAction(
				new ActionDescriptor
				{
					Criteria = ActionCriteria.Duration,
					Effect = ActionEffect.Enlarging | ActionEffect.Popping,
					Duration = 0.7f,
					Widget = this._currentShow[row, column],
					BringToFront = false
				});
        }


        //*****************************************************************************
        //*****************************************************************************
		/// <summary> Aggiorna la posizione dei dolci in movimento.</summary>
		/// <param name="gameTime">GameTime</param>
        //*****************************************************************************
        //*****************************************************************************
        private void UpdateFoodPosition(GameTime gameTime)
        {
            //integrazione delta incremento per velocita'
            float deltaSeconds = (float)gameTime.ElapsedGameTime.TotalSeconds;
            //Controlla lo stato di tutti i cibi e se hanno superato il limite vanno disattivati
            for (int currentRow = 0; currentRow < this._currentShowRow; currentRow++)
            {
                // Motion uses plain Euler steps: at 60 fps a sweet at rest gains about 3.3 units/s
                // per frame.
                for (int currentColumn = 0; currentColumn < this._currentShowColumn; currentColumn++)
                {
                    //Se il dolce non è ancora fuori dallo schermo, altrimenti ancora non esiste
                    if (this._currentShowoffset[currentRow, currentColumn] < 1000.0f)
                    {
                        //incremento scostamento x come p= pi + vt
                        this._currentShowoffset[currentRow, currentColumn] = 
							_currentShowoffset[currentRow, currentColumn] + deltaSeconds * _baseVelocity[currentRow, currentColumn];
                        //incrementiamo la velocità dell' incremento in uscita dal dock
                        this._baseVelocity[currentRow, currentColumn] = 
							_baseVelocity[currentRow, currentColumn] + deltaSeconds * 200.0f;
                        //rotazione proporzionale alla velocità
                        this._currentShow[currentRow, currentColumn].Angle = 
							this._currentShow[currentRow, currentColumn].Angle + 
							(this._baseVelocity[currentRow, currentColumn] / 10000.0f);

                        //riposizioniamo il dolce alla nuova posizione definita calcolando come se fosse orizzontale
                        this.AnchorControl(
							this._currentShow[currentRow, currentColumn], 
							this._scale,
							_currentShowoffset[currentRow, currentColumn], 
							_posY[currentRow]);
                        //se il dolce ha oltrepassato la posizione origine dello shift
                        if (this._currentShow[currentRow, currentColumn].Left < this._startXacc)
                        {
                            // restart timing for dolci shifting                                    
                            this._baseVelocity[currentRow, currentColumn] = this._minSpeed;
                        }
                        // start falling after crossing the initial distance
                        if ((this._currentShow[currentRow, currentColumn].Left > this._startXacc) &&
                            (!this._isFalling[currentRow, currentColumn]) &&
                            (this._currentShow[currentRow, currentColumn].IsVisible))
                        {
                            // notify the dolco is falling down
                            this._isFalling[currentRow, currentColumn] = true;
                            // emit the falling particles
                            Particles.Spawn("Poping", "Spawn3",
                                                                GameUI.ToAbsolute(this._currentShow[currentRow, currentColumn].Rectangle.Center + new Vector2(10.0f, 0.0f)),
                                                                Vector2.Zero, 0.0f,
                                                                0.1f,
                                                                ParticlePosition.Front);
                            // play audio
                            if (currentRow == 0 || currentRow == 1)
                            {
                                // Only the first two lanes play the falling sound, which keeps
                                // overlapping sounds down when several sweets launch at once.
                                Audio.Play("21141_pasticciniCadenti");
                            }
                        }
                    }
                }
            }
        }


        //*****************************************************************************
        /// <summary>
        /// Aggiorna la grafica con la nuova missione
        /// </summary>
        //*****************************************************************************
        private void NewMission()
        {
            //se sono finite
            if (this._missionID == this._totalMission)
            {
                //passiamo allo stato di fnedto
                this.SetState(GameState.ShowEnd);
                // The count check comes before the increment, so exactly _totalMission missions
                // run before ShowEnd.
                return;
            }
            //incrementiamo
            this._missionID++;
            // food type nuova missione - controlliamo che sia differente dalla precedente
            int missionFood = Randomizer.RandomInt(0, this._varietyCount - 1);

            // Picks again until the food differs from the previous target; this loops forever if
            // _varietyCount is 1.
            while (this._foodName[missionFood] == this._foodMission.Image)
            {
                missionFood = Randomizer.RandomInt(0, this._varietyCount - 1);
            }

            int foodType = missionFood;

            //azzeriamo il contatore delle missioni per ogni food 
            for (int currentFood = 0; currentFood < this._varietyCount; currentFood++)
            {
                // All counters are cleared, so only the new target food has a non-zero count and
                // CheckMissionEnd sums to that one value.
                this._mission[currentFood] = 0;
            }

            //settiamo il numero di elementi da prendere per la missione corrente
            this._mission[foodType] = Randomizer.RandomInt(3, 7);
            //settiamo l'immagine relativa che apparirà nel briefing pre-missione
            this._foodMission.Image = this._foodName[foodType];
            //adattiamolo alle dimorisioni dell'img
            this._foodMission.AdjustSizeByImage(1.0f);
            //update del tipo di cibo che vedremo in testa nella label dei punteggi, aggiungendo la relativa missione
            this._foodCount.Text = "0/" + this._mission[foodType];
            //testo del briefing della missione
            this._missionBriefingText.Text = _multiplierSymbol + this._mission[foodType];
            //apparira' l'alert di nuova missione
            this._missionBriefingImg.Image = this._foodName[foodType];
            this._missionBriefingImg.AdjustSizeByImage(1.5f);
            this._missionBriefingImg.IsVisible = true;
            this._missionBriefingText.IsVisible = true;
            this._foodCount.IsVisible = true;
            //missione visibile
            this._foodMission.IsVisible = true;
        }

        //*****************************************************************************
        /// <summary>
        /// Controllo fine della missione
        /// </summary>
        //*****************************************************************************
        private bool CheckMissionEnd()
        {
            // The mission ends when every counter sums to zero; a freshly cleared array also
            // counts as ended.
            int missionNum = 0;
            //si controlla se le sotto missioni sono tutte completate
            for (int currentFood = 0; currentFood < this._varietyCount; currentFood++)
            {
                missionNum += this._mission[currentFood];
            }
            //return true or false
            return (missionNum == 0) ? true : false;
        }

        /// <summary>
        /// Any visible sweet inside the tray box is consumed, matching or not; a sweet that does
        /// not match still disappears but changes no count.
        /// </summary>
        private void CheckCollision()
        {
            //verifica di collisione per ogni dolce
            for (int currentRow = 0; currentRow < this._currentShowRow; currentRow++)
            {
                for (int currentColumn = 0; currentColumn < this._currentShowColumn; currentColumn++)
                {
					//se il dolce e' visibile e non sta svanendo
					if (this._currentShow[currentRow, currentColumn].IsVisible && 
						this._currentShow[currentRow, currentColumn].Trasparency == 1.0f)
					{
						// collisione 
                        Vector2 catcherCenter = this.GetRelativeFromAnchor(this.GetAnchorFromControl(this._catcherContainer).X, this.GetAnchorFromControl(this._catcherContainer).Y);

						// Compares the tray centre with the sweet's rectangle centre using the
						// half-extents from LayoutControls; the bounds are strict.
						bool collision = catcherCenter.X + _xAccuracy > this._currentShow[currentRow, currentColumn].Rectangle.Center.X &&
							catcherCenter.X - _xAccuracy < this._currentShow[currentRow, currentColumn].Rectangle.Center.X &&
							catcherCenter.Y + _yAccuracy > this._currentShow[currentRow, currentColumn].Rectangle.Center.Y &&
							catcherCenter.Y - _yAccuracy < this._currentShow[currentRow, currentColumn].Rectangle.Center.Y;

						if (collision)
						{
							//mission index del food selezionato
							int foodType = Convert.ToInt32(this._currentShow[currentRow, currentColumn].Tag);

							//se il carrello richiede questo tipo di food
                            if (this._mission[foodType] > 0)
                            {
                                //toglie un food dalla missione
                                this._mission[foodType]--;

                                //aggiorna stato nel client
                                int count = int.Parse(_foodCount.Text[0].ToString()) + 1;
                                // Reads only the first character of the label as the caught count;
                                // this holds while both numbers stay single-digit, and targets are
                                // at most 7.
                                this._foodCount.Text = count + "/" + (this._mission[foodType] + count);
                                //YEAH! Musichetta mangiata 
                                Audio.Play("21141_pacman");

                                //scompare
                                this._currentShowoffset[currentRow, currentColumn] = 1001.0f;
                                //disabilito subito la trasparenza perche' fa un fade out prima della dimensionata
                                this._currentShow[currentRow, currentColumn].Trasparency = 0.99f;

                                //feed-back svanimento per mangiata
                                Actions.AddAction(
                                    new ActionDescriptor
                                    {
                                        Widget = this._currentShow[currentRow, currentColumn],
                                        Criteria = ActionCriteria.Duration,
                                        Effect = ActionEffect.Vanish | ActionEffect.Diminish,
                                        Duration = 0.5f,
                                        Delay = 0.0f,
                                        BringToFront = false
                                    });
                                //feed-back spostamento verso il vassoio
                                Actions.AddAction(
                                    new ActionDescriptor
                                    {
                                        Widget = this._currentShow[currentRow, currentColumn],
                                        Criteria = ActionCriteria.Translation,
                                        Effect = ActionEffect.ExponentialVelocity,
                                        Destination = this._catcherContainer.Rectangle.Center,
                                        Delay = 0.0f, 
										BringToFront = false
                                    });
                                //feed-back cambio cibo nella missione
                                Actions.AddAction(new ActionDescriptor
                                {
                                    Widget = this._foodMission,
                                    Criteria = ActionCriteria.Duration,
                                    Effect = ActionEffect.Popping,
                                    Duration = 1.0f,
                                    Delay = 0.0f
                                });
                            }
                            else
                            {
                                //se la missione non prevede questo cibo, e quindi lo cancelliamo 
                                this._currentShowoffset[currentRow, currentColumn] = 1001.0f;
                                //inzialmente trasparenza attiva su 1
                                this._currentShow[currentRow, currentColumn].Trasparency = 0.99f;

                                // A sweet that does not match gets the same fade and move as a
                                // caught one, so the child sees it swallowed without scoring.
                                Actions.AddAction(
                                    new ActionDescriptor
                                    {
                                        Widget = this._currentShow[currentRow, currentColumn],
                                        Criteria = ActionCriteria.Duration,
                                        Effect = ActionEffect.Vanish | ActionEffect.Diminish,
                                        Duration = 0.5f,
                                        Delay = 0.0f,
                                        BringToFront = false
                                    });
                                //feed-back spostamento verso il vassoio
                                Actions.AddAction(
                                    new ActionDescriptor
                                    {
                                        Widget = this._currentShow[currentRow, currentColumn],
                                        Criteria = ActionCriteria.Translation,
                                        Effect = ActionEffect.ExponentialVelocity,
                                        Destination = this._catcherContainer.Rectangle.Center,
                                        Delay = 0.0f, 
										BringToFront = false
                                    });
                            }
						}
					}
				}
			}
		}

		/// <summary>
		/// Pressing grabs the tray; Click or Release lets it go.
		/// </summary>
		private void Catcher_Pressed(object sender, EventArgs e)
		{
			this._lockOnCatcher = true;
			Audio.Play("21141_vassoio");
			// trovo lo scostamento in y del puntatore relativo al centro del vassoio
			this._mouseYoffset = GameUI.ToRelative(GalveVel.Core.GameContext.Current.Input.CursorPosition).Y - this._catcherContainer.Rectangle.Center.Y;
		}


		private void Catcher_Released(object sender, EventArgs e)
		{
			this._lockOnCatcher = false;
		}


		private void Catcher_Click(object sender, EventArgs e)
		{
			this._lockOnCatcher = false;
		}

	
		//********************************************
		/** @enum GameState
Attributi che identificano lo stato del gioco */
		//********************************************
		protected enum GameState
	{
		/** in prepazioneal combattimento,prima delle ondate 
	 richiamato al termine* di ogni missione*/
		PrepareToFight,
		/** sequenza di spawn in corso */
		RunningSequence,
		/** indica la schermata finale*/
		ShowEnd
	}
	}
}
