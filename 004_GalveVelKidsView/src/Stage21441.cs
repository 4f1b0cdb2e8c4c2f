/*
 * Runs a catching minigame in which food items leave four gates and travel sideways, speeding up,
 * while the player drags a tray up and down along a fixed X to catch a target food. LoadControls
 * builds a 4×8 grid of reusable food buttons, one gate per row, the tray and the HUD widgets.
 * LayoutControls parks every button and starts the first mission. Update counts down
 * _nextEventTime, moves items every frame and drives a state machine: a 5-second briefing, then
 * one spawn per second with collision checks until the target count reaches zero. This repeats for
 * five missions, then a short ending makes CheckGoalStatus report success.
 */
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Input;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using Microsoft.Xna.Framework;
using System;

namespace GalveVel.Kids.View
{
    public class Stage21441: RootStage2144
    {
        #region Inner Clases

		/// <summary>
		/// The stage loops PrepareToFight and RunningSequence once per mission and moves to ShowEnd
		/// from NewMission once the last mission is done.
		/// </summary>
		protected enum GameState: int
		{
			PrepareToFight = 0,
			RunningSequence,
			ShowEnd
		}
		#endregion

		#region Fields

		/// <summary>
		/// Indexed by the food index that NewItem stores as text in each spawned button's Tag, so
		/// the same index also addresses _mission.
		/// </summary>
		protected string[] _foodName;//oggetti da catturare
		protected int _varietyCount;//quanti oggetti con cui giochiamo?
		protected float[] _posY;//WeeElementTop.Show.posY alla reinizializzata di new stage metto top riferito a quell'elemento

		/// <summary>
		/// Current X anchor of each item. A value of 1000 or more marks the item as parked, and
		/// UpdateFoodPosition then stops moving it; 1001 is the value used for parking.
		/// </summary>
		protected float[,] _currentShowoffset;//per lo scrolling sia io botton down=0 up=1
		protected Button[,] _currentShow; //alla reinizializzata di new stage vado a reimpostare sia io botton down=0 up=1
		protected int _currentShowRow;//WeeElementTop.Show.ROW
		protected int _currentShowColumn;//WeeElementTop.Show.COLUMN

		protected Button _catcherContainer;//oggetto da spostare azionato da input mouse per acchiappare oggetti in movimento
		protected float _catcherX;//WeeElementTop.CatcherContainer.X  along X  position catcher container that scroll down
		/// <summary>
		/// True only between a press on the tray and its release or click; HandleInput moves the
		/// tray only while it is set.
		/// </summary>
		protected bool _lockOnCatcher;

		protected ImageFrame[] _gates;//vettore di lunghezza 2
		protected float _gateX;//stesso di Catcher X
		/// <summary>
		/// Per food index, how many of that food are still to be caught. NewMission leaves exactly
		/// one entry nonzero, and all zeros means the mission is complete.
		/// </summary>
		protected int[] _mission;//cielo o mare  idx of food that i must catch				   sia io
		/// <summary>
		/// Number of missions started so far; NewMission ends the game when this already equals
		/// _totalMission.
		/// </summary>
		protected int _missionID;
		protected ImageFrame _foodMission;//spirite che mostra il cibo che dobbiamo acchiapare
		protected int _totalMission;//numero di sotto missioni, numero di cibi da catturare	sia io
		protected int _currentShowIDX;
		protected Label _foodCount;//counter per il cibo catturato per la missione su _foodMission

		protected Vector2 _dockPosition;
		protected GameState _gameState;

		/// <summary>
		/// Countdown in seconds, reduced every Update. Its meaning depends on the state: 5 s of
		/// briefing, 1 s between spawns, or 0.7 s before finishing.
		/// </summary>
		protected float _nextEventTime;
		/// <summary>
		/// Set once the ShowEnd delay runs out and read by CheckGoalStatus.
		/// </summary>
		protected bool _finished;
		/// <summary>
		/// Horizontal speed of each item in units per second. It grows by 250 per second while the
		/// item moves, and SetState compares it against _minSpeed.
		/// </summary>
		protected float[,] _baseVelocity;//scroll speed of element
		protected float _minSpeed;//WeeElementTop.Show.speed  3 livello di velocità da cui pescare le velocità di discesa su down e up
		protected float _maxSpeed;//WeeElementTop.Show.speed2 3 livello di velocità da cui pescare le velocità di discesa su down e up
		protected float _baseX;//posizione x del primo oggetto della _currentlist =WeeElementTop.Show.baseX;
		protected float _maxX;//SCREEN_WIDTH +  WeeElementTop.Show.WIDTH
		protected float _scale;//WeeElementTop.Show.Scale;
		/// <summary>
		/// Vertical gap between the cursor and the tray centre at press time, so the tray keeps its
		/// grab point instead of jumping to the cursor.
		/// </summary>
		protected float _mouseYoffset;
		/// <summary>
		/// Relative X threshold computed in LayoutControls from anchor -410. Left of it items are
		/// held at _minSpeed; crossing it triggers the particle burst.
		/// </summary>
		protected float _startXacc;//WeeElementTop.CatcherContainer.X - WeeElementTop.CatcherContainer.Width*WeeElementTop.CatcherContainer.XenvelopeAccuracy

		protected ImageFrame _missionBriefingImg;
		protected Label _missionBriefingText;

		protected float _xAccuracy; //WeeElementTop.CatcherContainer.Width() * WeeElementTop.CatcherContainer.XenvelopeAccuracy
		protected float _yAccuracy; //WeeElementTop.CatcherContainer.Height() * WeeElementTop.CatcherContainer.YenvelopeAccuracy
		/// <summary>
		/// Set the first time a visible item crosses _startXacc, so its burst and sound play once
		/// per spawn; NewItem clears it.
		/// </summary>
		protected bool[,] _isFalling; // mi dice se l'oggetto è stao catturato

		protected string _multiplierSymbol;

		protected string __backgroundImage;

		#endregion

		#region Constructors

		public Stage21441(GameDirector director)
			: base(director)
		{
			// Five missions are played before ShowEnd.
			_totalMission = 5;
			_missionID = 0;
			_finished = false;
			_baseX = -700;//WeeElementTop.Show.baseX       position first element
			_maxX = 700;//GameUI.ReferenceWidth+WeeElementTop.Show.width
			_catcherX = 290;//WeeElementTop.CatcherContainer.X
			_lockOnCatcher = false;
			_scale = 0.65f;//WeeElementTop.Show.Scale
			_currentShowRow = 4;//WeeElementTop.Show.ROW
			_currentShowColumn = 8;//WeeElementTop.Show.COLUMN
			// One Y anchor per row, matching _currentShowRow = 4.
			_posY = new float[]{-238, -81, 81, 238};//WeeElementTop.Show.posY    3 posizioni y di partenza
			_currentShowoffset = new float[_currentShowRow, _currentShowColumn]; //_currentShow.X         reinizializzata di new stage vado a reimpostare sia io botton down=0 up=1
			_currentShow = new Button[_currentShowRow, _currentShowColumn];//_currentShow.PARTS        reinizializzata di new stage vado a reimpostare sia io botton down=0 up=1
			_baseVelocity = new float[_currentShowRow, _currentShowColumn]; //WeeElementTop.Show.speed and _currentShow.speed
			_isFalling = new bool[_currentShowRow, _currentShowColumn];
			_minSpeed = 80;//WeeElementTop.Show.speed  3 livello di velocità da cui pescare le velocità di discesa su down e up
			_maxSpeed = 80;//WeeElementTop.Show.speed2 3 livello di velocità da cui pescare le velocità di discesa su down e up
			_currentShowIDX = 0;//start setting zero
			_gateX = -446;//WeeElementTop.GateDown.Top meglio server WeeElementTop.Show.baseX - WeeElementTop.Show.width*WeeElementTop.Show.Scale
			// One gate per row.
			_gates = new ImageFrame[_currentShowRow];//la positino y di ogni pesce viene settata in new stage reset state upgrade idle
			// The multiplier symbol prefixes both the briefing text and the HUD counter;
			// CheckCollision later reads the counter's digit at index 1, after this single
			// character.
			_multiplierSymbol = Localization.HasLowerCase ? "x" : "X";

			__backgroundImage = "Chapters/Chapter14/Backgrounds/back_21441";
		}

        #endregion

        #region Public Methods

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme";
			this.BackgroundImage = __backgroundImage;
			this.IsLandscape = false;

            base.Initialize(controllingPlayer, settings);
        }

		
		/// <summary>
		/// Creates every control once; LayoutControls and NewItem only reposition, show, hide and
		/// re-image them afterwards.
		/// </summary>
		public override void LoadControls()
        {

            _varietyCount = 4;//numero di oggetti di _foodName
            _foodName = new string[] {"21441_croissant", "21441_gelato", "21441_torta","21441_muffin" };//oggetti che cadono dai gate
           
			// Sized to the number of food kinds so it can be indexed by the same values as
			// _foodName.
			_mission = new int[_varietyCount];
			
			
			
			//Image
			string gateImage = "21441_bocchetta";
			string catcherImage = "21441_vassoio";

			_foodMission = new ImageFrame
            {
                ID = "MissionFood",
                IsVisible = false,
            };
            this.UI.Controls.Add(_foodMission);

            _foodCount = new Label
            {
                ID = "MissionCounter",
                Text = "",
                FontColor = Color.Black,
                IsVisible = false
            };
            this.UI.Controls.Add(_foodCount);


            _catcherContainer = new Button
            {
                ID = "ccontainer",
				Image=catcherImage
            };
            this.UI.Controls.Add(_catcherContainer);

            for (int row = 0; row < _currentShowRow; row++)
            {
                for (int column = 0; column < _currentShowColumn; column++)
                {
                    // The grid buttons start with a row/column Tag. Only buttons shown through
                    // NewItem get a numeric Tag, and CheckCollision touches visible ones only.
                    Button g = new Button
                    {
                        ID = row + "_" + column + "_card",
                        Tag = row + "_" + column + "_card",
                        Image = _foodName[Randomizer.RandomInt(0, _varietyCount - 1)],
                        IsEnabled = false
                    };

                    _currentShow[row, column] = g;
                    this.UI.Controls.Add(g);
                }
            }

            for (int i = 0; i < _currentShowRow; i++)
            {

                _gates[i] = new ImageFrame
                {
                    ID = i + "gate",
                    Tag = i + "gate",
                    Image = gateImage
                };
                this.UI.Controls.Add(_gates[i]);
            }

            // Pressed locks the tray to the cursor. Released and Click both unlock it, so either
            // event ends the drag.
            _catcherContainer.Pressed += Catcher_Pressed;
            _catcherContainer.Click += Catcher_Click;
            _catcherContainer.Released += Catcher_Released;


			_missionBriefingImg = new ImageFrame
            {
                ID = "MissionBriefingImg",
                Tag = "MissionBriefingImg",
                Image = _foodName[0],
                IsVisible = false,
                IsEnabled = false
            };
			_missionBriefingImg.AdjustSizeByImage(1.5f);
            this.UI.Controls.Add(_missionBriefingImg);

            _missionBriefingText = new Label
            {
                ID = "MissionBriefingTxt",
                Tag = "MissionBriefingTxt",
                Text = _multiplierSymbol + "0",
                FontScale = 2,
                IsVisible = false,
                IsEnabled = false,
                FontColor = Color.Black
            };
            this.UI.Controls.Add(_missionBriefingText);
					
			
            base.LoadControls();
        }

        /// <summary>
        /// While dragging, the cursor is converted to relative coordinates, shifted by the grab
        /// offset and turned back into an anchor. The Y is clamped to ±280 and the tray's X stays
        /// at _catcherX.
        /// </summary>
        public override void HandleInput(InputController input)
        {
            if (_lockOnCatcher)
            {
                Vector2 controlPosition = this.GetAnchorFromRelative(GameUI.ToRelative(input.CursorPosition).X, GameUI.ToRelative(input.CursorPosition).Y - _mouseYoffset);
                controlPosition.Y = MathHelper.Clamp(controlPosition.Y, -280, +280);
                this.AnchorControl(_catcherContainer, _scale * 1.45f, _catcherX, controlPosition.Y);
            }
            base.HandleInput(input);
        }

        /// <summary>
        /// Movement runs before the state switch every frame, so parked and in-flight items keep
        /// animating during the briefing and the ending too.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            _nextEventTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;
            UpdateFoodPosition(gameTime);

			int i;
			switch (_gameState)
			{
				// When the 5-second briefing expires, the briefing widgets are hidden and spawning
				// starts.
				case GameState.PrepareToFight:
					if (_nextEventTime < 0)
					{
						_missionBriefingImg.IsVisible = false;
						_missionBriefingText.IsVisible = false;
						SetState(GameState.RunningSequence);
					}
					break;

				case GameState.RunningSequence:

					//Packets creation
					if (_nextEventTime < 0)
					{
						for (i = 0; i < _currentShowRow; i++)
						{	
							// Even columns spawn rows 0 and 2 and odd columns spawn rows 1 and 3.
							// For example, index 0 fills (0,0) and (2,0), then index 1 fills (1,1)
							// and (3,1).
							if (_currentShowIDX % 2 == 0)
							{
								if (i % 2 == 0) NewItem(i, _currentShowIDX);
							}
							else
							{
								if (i % 2 == 1) NewItem(i, _currentShowIDX);
							}
						}
						// Wraps after column 7, so each button in a row is reused every eight
						// seconds, whether it was caught or not.
						_currentShowIDX = (_currentShowIDX + 1) % _currentShowColumn;
						_nextEventTime = 1.0f;
					}

					CheckCollision();
					// Collisions are checked before the end test, so the catch that brings the
					// count to zero ends the mission on the same frame.
					if (CheckMissionEnd())
					{
						SetState(GameState.PrepareToFight);
					}
					break;

				case GameState.ShowEnd:
					// Once the 0.7 s ending delay runs out, CheckGoalStatus starts returning
					// success.
					if (_nextEventTime < 0)
					{
						_finished = true;
					}

					break;
			}

            base.Update(gameTime);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Places the briefing text above and the briefing image below screen centre, and puts the
        /// mission icon and its counter in the bottom-right corner, inset by the border share of
        /// the width plus a 4-unit margin.
        /// </summary>
        protected override void LayoutHUD()
        {
            float border = GameUI.ReferenceWidth * this.BorderPercentage;
            float hudMargin = 4;

            Vector2 pos = new Vector2(GameUI.ReferenceWidth / 2.0f, GameUI.ReferenceHeight / 2.0f - 80);
            pos = this.GetAnchorFromRelative(pos.X, pos.Y);
            this.AnchorControl(_missionBriefingText, _scale, pos.X, pos.Y);

            pos = new Vector2(GameUI.ReferenceWidth / 2.0f - 50, GameUI.ReferenceHeight / 2.0f + 80);
            pos = this.GetAnchorFromRelative(pos.X, pos.Y);
            this.AnchorControl(_missionBriefingImg, _scale, pos.X, pos.Y);

            pos = new Vector2(GameUI.ReferenceWidth - 130 - (hudMargin + border), GameUI.ReferenceHeight - 130 - hudMargin);
            pos = this.GetAnchorFromRelative(pos.X, pos.Y);
            this.AnchorControl(_foodMission, null, 1, 0, pos.X, pos.Y, "", true, null);


            pos = new Vector2(GameUI.ReferenceWidth - 120 - (hudMargin + border), GameUI.ReferenceHeight - 130 - 100 - hudMargin);
            pos = this.GetAnchorFromRelative(pos.X, pos.Y);
            this.AnchorControl(_foodCount, 1, pos.X, pos.Y);

            base.LayoutHUD();
        }

        /// <summary>
        /// Parks every grid button off screen at offset 1001, anchored at Y 1000 and hidden, so
        /// nothing moves or collides until NewItem brings it back.
        /// </summary>
        protected override void LayoutControls()
        {

            for (int row = 0; row < _currentShowRow; row++)
            {
                for (int col = 0; col < _currentShowColumn; col++)
                {
                    _currentShowoffset[row, col] = 1001;
                    this.AnchorControl(_currentShow[row, col], _scale, 0, 1000);
                    _currentShow[row, col].IsVisible = false;
                    _isFalling[row, col] = false;
                }
            }

            this.AnchorControl(_catcherContainer, _scale * 1.45f, _catcherX, 0);
            // These half-extents form the catch box around the tray centre in CheckCollision.
            _xAccuracy = _catcherContainer.Height / 2;
            _yAccuracy = _catcherContainer.Width / 2 - 10;


            // Packet initialization
            for (int i = 0; i < _currentShowRow; i++)
            {

                this.AnchorControl(_gates[i], _scale, _gateX, _posY[i]);
				
            }

            _startXacc = this.GetRelativeFromAnchor(-410, 0).X;
            // Starting the briefing here also calls NewMission, which begins mission 1.
            SetState(GameState.PrepareToFight);
            base.LayoutControls();
        }

		protected override GoalStatus CheckGoalStatus()
		{
			if (_finished)
			{
				return GoalStatus.YouSucceeded;
			}

			return GoalStatus.ContinuePlaying;
		}
		
		#endregion

		#region Private Methods

		/// <summary>
		/// The new state is stored before its side effects run, so a nested SetState(ShowEnd) from
		/// NewMission leaves ShowEnd as the final state.
		/// </summary>
		private void SetState(GameState gameState)
		{

			_gameState = gameState;
			switch (gameState)
			{
				case GameState.PrepareToFight:
					for (int row = 0; row < _currentShowRow; row++)
					{
						for (int column = 0; column < _currentShowColumn; column++)
						{
							// Items whose speed equals _minSpeed are the ones still held left of
							// _startXacc; these are hidden when a new briefing starts.
							if (_baseVelocity[row, column] == _minSpeed)
								_currentShow[row, column].IsVisible = false;
						}
					}
					_nextEventTime = 5.0f;
					NewMission();
					break;
				case GameState.RunningSequence:
					_nextEventTime = 1.0f;
					break;
				case GameState.ShowEnd:
					Audio.Play("214_vittoria");
					_nextEventTime = 0.7f;
					break;
			}

		}

		/// <summary>
		/// Re-images the button with a random food, stores that food's index in Tag for
		/// CheckCollision, and places it 50 units past the gate with zero speed. It then queues a
		/// fade-in with exponential movement.
		/// </summary>
		private void NewItem(int row, int column)
		{
			int itmExtract = Randomizer.RandomInt(0, _varietyCount - 1);
			_currentShow[row, column].Image = _foodName[itmExtract];
			_currentShow[row, column].Tag = itmExtract.ToString();
			_currentShow[row, column].IsVisible = true;
			// CheckCollision accepts only items whose Trasparency is exactly 1, so resetting it
			// here re-arms a button that was previously caught.
			_currentShow[row, column].Trasparency = 1f;

			_baseVelocity[row, column] = 0;
			_currentShowoffset[row, column] = _gateX + 50;//non lo stesso di _gateX per fargli fare l'animazione di uscita dalla bocchetta con easing

			_isFalling[row, column] = false;

			this.AnchorControl(_currentShow[row, column], _scale, _currentShowoffset[row, column], _posY[row]);

			Actions.AddAction(new ActionDescriptor()
			{
				Criteria = ActionCriteria.Duration | ActionCriteria.Translation,
				Effect = ActionEffect.ExponentialVelocity | ActionEffect.FadeIn,
				Duration = 0.7f,
				Widget = _currentShow[row, column],
				BringToFront = false,
			});



		}
		/// <summary>
		/// For every unparked item, the offset grows by speed times elapsed time, the speed then
		/// grows by 250 per second and the item rotates in step with its speed. At 60 fps an item
		/// past the threshold gains about 4.2 units per second of speed each frame.
		/// </summary>
		private void UpdateFoodPosition(GameTime gameTime)
		{

			float elapsedSeconds = (float)gameTime.ElapsedGameTime.TotalSeconds;

			for (int row = 0; row < _currentShowRow; row++)
			{
				for (int column = 0; column < _currentShowColumn; column++)
				{
					if (_currentShowoffset[row, column] < 1000)
					{
						_currentShowoffset[row, column] += elapsedSeconds * _baseVelocity[row, column];
						_baseVelocity[row, column] += elapsedSeconds * 250;
						_currentShow[row, column].Angle += _baseVelocity[row, column] / 10000f;
						this.AnchorControl(_currentShow[row, column], _scale, _currentShowoffset[row, column], _posY[row]);

						// Left of the threshold the speed is forced back to _minSpeed each frame,
						// so items leave the gate at a steady 80 and only accelerate after
						// crossing.
						if(_currentShow[row, column].Left<_startXacc)
						{
							_baseVelocity[row, column] = _minSpeed;
						}

						if(_currentShow[row, column].Left>_startXacc && !_isFalling[row, column] && _currentShow[row, column].IsVisible)
						{
							_isFalling[row, column] = true;
							Particles.Spawn("Poping", "Wordsearch", GameUI.ToAbsolute(_currentShow[row,column].Rectangle.Center), Vector2.Zero, 0, 0.1f, ParticlePosition.Front);
							
							// Only the top two rows play the falling sound; every row gets the
							// particle burst.
							if(row==0||row==1)
							Audio.Play("21441_pasticciniCadenti");
						}
					}
				}
			}
		}
		/// <summary>
		/// Picks a target food different from the one currently shown in the HUD, so two missions
		/// in a row never ask for the same food. It sets a random count from RandomInt(3, 7) for
		/// it, zeroes the rest, resets the counter and shows the briefing.
		/// </summary>
		private void NewMission()
		{
			// Called from SetState(PrepareToFight), so after the fifth mission completes the next
			// call switches straight to ShowEnd instead of briefing again.
			if (_missionID == _totalMission)
			{
				SetState(GameState.ShowEnd);
				return;
			}

			_missionID++;
			//Must be assured that the target item is different from item already visualized

			int newMissionIndex = Randomizer.RandomInt(0, _varietyCount - 1);
			while (_foodName[newMissionIndex] == _foodMission.Image)
				newMissionIndex = Randomizer.RandomInt(0, _varietyCount - 1);

			int currentMissionIndex = newMissionIndex;
			for (int i = 0; i < _varietyCount; i++)
			{
				_mission[i] = 0;
			}
			_mission[currentMissionIndex] = Randomizer.RandomInt(3, 7);
			_foodMission.Image = _foodName[currentMissionIndex];
			_foodMission.AdjustSizeByImage();
			_foodCount.Text = _multiplierSymbol + "0";

			_missionBriefingText.Text = _multiplierSymbol + _mission[currentMissionIndex];
			_missionBriefingImg.Image = _foodName[currentMissionIndex];
			_missionBriefingImg.AdjustSizeByImage(1.5f);
			_missionBriefingImg.IsVisible = true;
			_missionBriefingText.IsVisible = true;

			_foodCount.IsVisible = true;
			_foodMission.IsVisible = true;
		}
		/// <summary>
		/// The mission is over when no food kind has a count left.
		/// </summary>
		private bool CheckMissionEnd()
		{
			int sum = 0;
			for (int i = 0; i < _varietyCount; i++)
			{
				sum += _mission[i];
			}
			return sum == 0;
		}

		/// <summary>
		/// Tests each visible, fully opaque item's centre against a box of ±_xAccuracy and
		/// ±_yAccuracy around the tray centre. A wrong food is also removed but does not count.
		/// </summary>
		private void CheckCollision()
		{
			for (int row = 0; row < _currentShowRow; row++)
			{
				for (int col = 0; col < _currentShowColumn; col++)
				{
					if (_currentShow[row, col].IsVisible && _currentShow[row, col].Trasparency == 1.0f)
					{
						// The tray centre is recomputed for each candidate item from its current
						// anchor.
						Vector2 currContAn = this.GetRelativeFromAnchor(GetAnchorFromControl(_catcherContainer).X, GetAnchorFromControl(_catcherContainer).Y);
						if (currContAn.X + _xAccuracy > _currentShow[row, col].Rectangle.Center.X
							&& currContAn.X - _xAccuracy < _currentShow[row, col].Rectangle.Center.X
							&& currContAn.Y + _yAccuracy > _currentShow[row, col].Rectangle.Center.Y
							&& currContAn.Y - _yAccuracy < _currentShow[row, col].Rectangle.Center.Y
							)
						{

							// The Tag of a visible button is always the numeric food index set by
							// NewItem.
							int idxres = Convert.ToInt32(_currentShow[row, col].Tag);
							if (_mission[idxres] > 0)
							{
								_mission[idxres]--;
								// The counter is rebuilt from the single digit after the symbol.
								// This works while target counts stay below ten, e.g. "x2" becomes
								// "x3".
								_foodCount.Text = _multiplierSymbol + (int.Parse(_foodCount.Text[1].ToString()) + 1);
                                Audio.Play("21441_pacman");
								// Parking the offset stops UpdateFoodPosition from moving the
								// item, and the 0.99 transparency keeps the check above from
								// matching it again while it shrinks toward the tray.
								_currentShowoffset[row, col] = 1001;
								_currentShow[row, col].Trasparency = 0.99f;
								Actions.AddAction(new ActionDescriptor()
								{
									Widget = _currentShow[row, col],
									Criteria = ActionCriteria.Duration | ActionCriteria.Translation,
									Effect = ActionEffect.Diminish | ActionEffect.Vanish,
									Duration = 0.5f,
									Delay = 0f,
									BringToFront = false,
								});
								Actions.AddAction(new ActionDescriptor()
								{
									Widget = _currentShow[row, col],
									Criteria = ActionCriteria.Translation,
									Effect = ActionEffect.ExponentialVelocity,
									Destination = _catcherContainer.Rectangle.Center,
									Delay = 0f,
									BringToFront = false
								});
								// Pops the HUD mission icon as feedback for a correct catch.
								Actions.AddAction(new ActionDescriptor()
								{
									Widget = _foodMission,
									Criteria = ActionCriteria.Duration | ActionCriteria.Translation,
									Effect = ActionEffect.Popping,
									Duration = 1f,
									Delay = 0f,
								});
							}
							else
							{
								_currentShowoffset[row, col] = 1001;
								_currentShow[row, col].Trasparency = 0.99f;
								Actions.AddAction(new ActionDescriptor()
								{
									Widget = _currentShow[row, col],
									Criteria = ActionCriteria.Duration | ActionCriteria.Translation,
									Effect = ActionEffect.Diminish | ActionEffect.Vanish,
									Duration = 0.5f,
									Delay = 0f,
									BringToFront = false,
								});
								Actions.AddAction(new ActionDescriptor()
								{
									Widget = _currentShow[row, col],
									Criteria = ActionCriteria.Translation,
									Effect = ActionEffect.ExponentialVelocity,
									Destination = _catcherContainer.Rectangle.Center,
									Delay = 0f,
									BringToFront = false
								});
							}

						}
					}
				}
			}
		}


		private void Catcher_Pressed(object sender, EventArgs e)
		{
			_lockOnCatcher = true;
            Audio.Play("21441_vassoio");
			// Records the cursor-to-centre gap in relative units, the same space HandleInput
			// subtracts it in.
			_mouseYoffset = GameUI.ToRelative(GameContext.Current.Input.CursorPosition).Y - _catcherContainer.Rectangle.Center.Y;
		}

		private void Catcher_Released(object sender, EventArgs e)
		{
			_lockOnCatcher = false;
		}

		private void Catcher_Click(object sender, EventArgs e)
		{
			_lockOnCatcher = false;
		}

		#endregion
	}
}
