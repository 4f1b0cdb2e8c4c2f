using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using GalveVel.Kids.Localization;

#if ANDROID
using ANDROID = Android.Content;
#elif (IOS)
using IOS = UIKit;
#endif

namespace GalveVel.Kids.View
{
	public class RootStage2115 : RootStage211a
	{		
		protected enum GameState
		{
			Begin,
			Entering,
			PrepareNewPhase,
			SetNewPhase,
			SetHowMany,
			Raising,
			WaitingShown,
			WaitingHidden,
			Hiding,
			End
		}
		
		protected class RaisingRabbit
		{
			public bool toRaise;
		}
		
		
		#region Protected

		protected GameState _gameState;
		protected bool _finished;
		protected float _nextEventTime;
		protected RaisingRabbit[] _raising;
		protected int _lettersCount;
		protected int _totalMatched;
		protected int _totalToMatch;
		protected int _stageMatched;
		protected int _stageToMatch;
		protected int _totalStages;
		protected int _currStage;
		protected List<char> _playedDigits;
		protected ImageFrame[] _eyes;
		protected float _boardRotation;
		protected ImageFrame[] _leafs;
		protected ImageFrame _board;
		protected ImageFrame _bird;
		protected ImageFrame[] _ant;
		protected SpringUpFrame[] _birds;
		protected Button[] _letters;
		protected Label _symbol;
		protected Label _score;
		protected float _scale;
		protected float _letterOffset;
		protected Vector2[] _lettersPos;
		protected Vector2[] _antsPos;
		
		#endregion
		
		#region Constructors
		
		public RootStage2115(GameDirector director)
			: base(director)
		{							
			_currStage = 0;
			_totalStages = 5;		
			_finished = false;		
			_letters = new Button[6];
			_leafs = new ImageFrame[6];
			_birds = new SpringUpFrame[6];
			_letterOffset = 80f;		
			_ant = new ImageFrame[2];
			_playedDigits = new List<char>();
			_gameState = GameState.Begin;
			
			_raising = new RaisingRabbit[6];
			for(int i = 0; i < _raising.Length; i++)
				_raising[i] = new RaisingRabbit();

		}
		
		#endregion
		
		#region Overrides
		
		public override void LoadControls()
		{				
			// Board Holes
			_board = new ImageFrame() { ID = "robotBoard" };
			base.UI.Controls.Add(_board);		
									
			// Board Symbol
			_symbol = new Label() { ID = "letter"};
			base.UI.Controls.Add(_symbol);		
			
			// Birds & Leafs
			for(int i = 5; i >= 0; i--)
			{															
				// Bird Animation Container
				SpringUpFrame bird = new SpringUpFrame() { ID = "bird" + i };
				_birds[i] = bird;											
				base.UI.Controls.Add(bird);
				
				// Symbol inside/under the bird
				Button letter = new Button() { ID = "letter" + i };		
				letter.Click += Letter_Click;
				_letters[i] = letter;
				base.UI.Controls.Add(letter);														
				
				// Leaf
				ImageFrame leaf = new ImageFrame() { ID = "leaf" + i };		
				_leafs[i] = leaf;
				base.UI.Controls.Add(leaf);
			}		
			
			// Board Big Bird
			_bird = new ImageFrame() { ID = "The Fucking Boss" };
			base.UI.Controls.Add(_bird);
			
			// Counter
			_score = new Label() { ID = "score" };			
			base.UI.Controls.Add(_score);
			
			// Eyes
			_eyes = new ImageFrame[5];
			for(int i = 0; i < _eyes.Length; i++)
			{
				_eyes[i] = new ImageFrame() { ID = "eye" + i };						
				base.UI.Controls.Add(_eyes[i]);
			}		
			
			// Ants
			for(int i = 0; i < 2; i++)
			{
				_ant[i] = new ImageFrame() { ID = "ant" + i };		
				base.UI.Controls.Add(_ant[i]);
			}		
					
			base.LoadControls();
		}
		
		public override void Update (GameTime gameTime)
		{
			float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
			
			_nextEventTime -= elapsedTime;
			
			// Rotation of Board
			_board.Angle +=	2 * _boardRotation;			
			
			bool blink = Randomizer.Odds(4f / elapsedTime);
			
			_eyes[0].IsVisible = blink;
			_eyes[1].IsVisible = blink;
			
			switch(_gameState)
			{		
				case GameState.Begin:				
					Particles.Spawn("antDust0", "DustSmall", GameUI.ToAbsolute(_ant[0].Rectangle.Center), 0.1f);
					Particles.Spawn("antDust1", "DustSmall", GameUI.ToAbsolute(_ant[1].Rectangle.Center), 0.1f);
					
					SetState(GameState.Entering);
					break;
					
				case GameState.Entering:
					Particles.Move("antDust1", GameUI.ToAbsolute(_ant[1].Rectangle.Center.X, _ant[1].Rectangle.Center.Y + 65f));
					Particles.Move("antDust0", GameUI.ToAbsolute(_ant[0].Rectangle.Center.X, _ant[0].Rectangle.Center.Y + 65f));
					_ant[0].Left += elapsedTime * 150f;
					_ant[1].Left -= elapsedTime * 200f;

					if(GetAnchorFromControl(_ant[0]).X > _antsPos[0].X)
					{
						Particles.Remove("antDust0");
						AnchorControl(_ant[0], _antsPos[0].X, _antsPos[0].Y);
					}
					
					if(GetAnchorFromControl(_ant[1]).X < _antsPos[1].X)
					{
						Particles.Remove("antDust1");
						AnchorControl(_ant[1], _antsPos[1].X, _antsPos[1].Y);
						_boardRotation = elapsedTime / 2f;
						
						SetState(GameState.PrepareNewPhase);
					}
					
					break;
					
				case GameState.PrepareNewPhase:
					if(_nextEventTime < 0)
						SetState(GameState.SetNewPhase);
					break;
					
				case GameState.SetNewPhase:
					if(_nextEventTime < 0)
						SetState(GameState.SetHowMany);
					break;					

				case GameState.SetHowMany:
					if(_nextEventTime < 0)
						SetState(GameState.Raising);
					break;
					
				case GameState.Raising:					
					_score.Text = _totalMatched.ToString() + "/" + _totalToMatch;
				
					bool canShow = true;					
					for(int i = 0; i < _birds.Length; i++)
					{
						AnchorSymbol(i);
						if(_birds[i].IsOpened == false && _raising[i].toRaise)
							canShow = false;
					}
					
					if(canShow)
						SetState(GameState.WaitingShown);
					
					break;				
					
				case GameState.WaitingShown:
					_score.Text = _totalMatched.ToString() + "/" + _totalToMatch;
					
					if(_stageMatched == _stageToMatch || _totalToMatch == _totalMatched)
						_nextEventTime = Math.Min(_nextEventTime, 0.6f);
					
					if(_nextEventTime < 0)
						SetState(GameState.Hiding);
					break;			
					
				case GameState.Hiding:					
					bool canHide = true;					
					for(int i = 0; i < _birds.Length; i++)
					{
						AnchorSymbol(i);
						if(_birds[i].IsClosed == false && _raising[i].toRaise)
							canHide = false;
					}
					
					if(canHide)
						SetState(GameState.WaitingHidden);
					break;
					
				case GameState.WaitingHidden:
					if(_nextEventTime < 0)
					{
						Particles.RemoveAll();
						
						if(_totalToMatch == _totalMatched)
						{
							if(_currStage == _totalStages)
								SetState(GameState.End);
							else
								SetState(GameState.PrepareNewPhase);
						}
						else
						{
							SetState(GameState.Raising);
						}
					}
					break;
					
				case GameState.End:
					if(_nextEventTime < 0)
						_finished = true;
					break;
			}		
						
			base.Update (gameTime);
		}
		
		protected override void LayoutControls()
		{	
			// General scale
			_scale = 0.76f;					
			
			_antsPos = new Vector2[]
			{
				new Vector2(-315f, 254f),
				new Vector2(-112, 253f)
			};
			
			Vector2[] antsInitialPos = new Vector2[]
			{
				new Vector2(_antsPos[0].X - 100f, _antsPos[0].Y),
				new Vector2(312f, 253f),
			};
				
			for(int i = 0; i < _ant.Length; i++)
				AnchorControl(_ant[i], "", _scale, 0f, antsInitialPos[i].X, antsInitialPos[i].Y, "21151_formica", true, e => e.IsFlipped = i == 0);				
			
			Vector2[] eyesPos = new Vector2[]
			{
				new Vector2(241f, 117f),
				new Vector2(282f, 115.5f),
				
				new Vector2(-315f, 254f),
				new Vector2(-112, 253f),
				
				new Vector2(-315f, 254f),
				new Vector2(-112, 253f)									
			};
			
			for(int i = 0; i < 2; i++)
			{
				AnchorControl(_eyes[i], "", _scale * 0.25f, 0f, eyesPos[i].X, eyesPos[i].Y, "circle").ImageColor = Color.Black;
			}
			
			_symbol.FontScale = 2.3f * _fontScaleFactor;
			_symbol.FontColor = Color.Magenta;
		
			_score.FontScale = 1.7f * _fontScaleFactor;
			_score.FontColor = Color.Black;	
			_score.Text = Localization.GetResource<string>("HelloMessage");
			AnchorControl(_score, "", _scale, -0.183f, 188f, 215f);

			AnchorControl(_board, "", _scale, 0f, -217f, 176f, "21151_cerchio");			
			AnchorControl(_bird, "", _scale, 0f, 309f, 161f, "21151_uccelloGrande");			
			
			AnchorControl(_leafs[0], "", _scale, 0f, -311f, -149f, "21151_foglie");			
			AnchorControl(_leafs[1], "", _scale, 0f, 0f, -155f, "21151_foglie", true, e => e.IsFlipped = true);			
			AnchorControl(_leafs[2], "", _scale, 0f, 316f, -95f, "21151_foglie");
			AnchorControl(_leafs[3], "", _scale, 0f, 135f, 38f, "21151_foglie", true, e => e.IsFlipped = true);
			AnchorControl(_leafs[4], "", _scale, 0f, -101f, 37f, "21151_foglie");
			AnchorControl(_leafs[5], "", _scale, 0f, -316f, 56f, "21151_foglie");			
			
			AnchorControl(_birds[0], "", _scale, 0f, -309f, -253f, "21151_uccelloPiccolo", true, e => e.IsFlipped = true);
			AnchorControl(_birds[1], "", _scale, 0f, -3f, -264f, "21151_uccelloPiccolo");			
			AnchorControl(_birds[2], "", _scale, 0f, 314.5f, -207f, "21151_uccelloPiccolo", true, e => e.IsFlipped = true);
			AnchorControl(_birds[3], "", _scale, 0f, 139f, -72f, "21151_uccelloPiccolo");
			AnchorControl(_birds[4], "", _scale, 0f, -103f, -68f, "21151_uccelloPiccolo");
			AnchorControl(_birds[5], "", _scale, 0f, -325f, -48f, "21151_uccelloPiccolo", true, e => e.IsFlipped = true);
	
			_lettersPos = new Vector2[]
			{
				new Vector2(-277f, -225f),
				new Vector2(-36f, -237f),
				new Vector2(347f, -178f),
				new Vector2(103f, -45f),
				new Vector2(-135f, -43f),
				new Vector2(-293f, -22f)
			};
			
			for(int i = 0; i < _letters.Length; i++)
			{
				_letters[i].Width = 80f;
				_letters[i].Height = 80f;
				_letters[i].ImageColor = Color.Transparent;						
				_letters[i].FontColor = Color.Magenta;
				_letters[i].FontScale = 1.6f * _fontScaleFactor;
				AnchorControl(_letters[i], "", _scale, 0f, _lettersPos[i].X, _lettersPos[i].Y + _letterOffset, "dot_1");				
			}

			Audio.Play("219_sipario");
			
			base.LayoutControls();								
		}
		
		protected override GoalStatus CheckGoalStatus()
		{
			if(_finished)
				return GoalStatus.YouSucceeded;
			
			return base.CheckGoalStatus();
		}
		
		#endregion
		
		#region Private
		
		private void AnchorSymbol(int idx)
		{			
			float fadePercent = 0.3f;						
			float posPercent = Math.Max(0, _birds[idx].TransitionPosition - fadePercent) / (1f - fadePercent);			
			AnchorControl(_letters[idx], _letters[idx].Tag, 0.3f, 0f, _lettersPos[idx].X, _lettersPos[idx].Y + _letterOffset * (1f - posPercent));
		}
		
		private void SetState(GameState gameState)
		{			
			if(_gameState == gameState)
				return;
			
			_gameState = gameState;
			
			switch(_gameState)
			{
				case GameState.PrepareNewPhase:
					_currStage ++;
					_symbol.IsVisible = false;
					_score.Text = "";
					_nextEventTime = 2f;
					break;
					
				case GameState.SetNewPhase:
					_score.Text = "";
					
					foreach(var v in _birds)
						v.Speed = Randomizer.RandomFloat(1.5f, 4f);
					
					if(_symbol.Text == null)
						_symbol.Text = Randomizer.RandomDigit('°', "0123456789").ToString();
					
					while(_playedDigits.Contains(_symbol.Text[0]))
						_symbol.Text = Randomizer.RandomDigit('°', "0123456789").ToString();
					
					_playedDigits.Add(_symbol.Text[0]);

					string symbolName = GameContext.Current.Dictionary.GetResource<string>(LK.Numeri[int.Parse(_symbol.Text)]);
					Audio.Play(symbolName);

					AnchorControl(_symbol, "", -1f, 0f, -216f, 175f).IsVisible = true;
					_nextEventTime = 3f;

					Audio.Play("211_lettera");
					break;
					
				case GameState.SetHowMany:
					
					Audio.Play("211_quantita");
					
					_totalToMatch = Randomizer.RandomInt(2, 10);
					_totalMatched = 0;
					_score.Text = "  " + _totalToMatch + "  ";
					_nextEventTime = 2.5f;
					
					AnchorControl(_score, "", _scale, -0.183f, 188f, 215f);
					break;				
					
				case GameState.Raising:
				
					_stageMatched = 0;

					Audio.Play("211_coniglietti");
					
					bool[] cond = new bool[6];
					
					for(int i = 0; i < 6; i++)
						cond[i] = Randomizer.TrueOrFalse();
					
					// At least one has to be
					cond[Randomizer.RandomInt(0, cond.Length - 1)] = true;
					
					List<int> letterPositions = new List<int>();
					for(int i = 0; i < _raising.Length; i++)
					{						
						_raising[i].toRaise = cond[i];
						_letters[i].Text = Randomizer.RandomDigit(_symbol.Text[0], "0123456789").ToString();
						_letters[i].IsVisible = cond[i];
						
						if(cond[i])
						{
							Particles.Spawn("Leafs0", GameUI.ToAbsolute(_leafs[i].Rectangle.Center), 0f);
							letterPositions.Add(i);
							_birds[i].SendIn();
						}
					}
					
					_lettersCount = letterPositions.Count;
					
					float rndMatch = Randomizer.RandomFloat(0, 1f);
					rndMatch = (float)Math.Pow(rndMatch, 2);
					_stageToMatch = (int)Math.Ceiling(rndMatch * _lettersCount);
					for(int i = 0; i < _stageToMatch; i++)
					{
						int idx = letterPositions[Randomizer.RandomInt(0, letterPositions.Count - 1)];
						letterPositions.Remove(idx);
						
						_letters[idx].Text = _symbol.Text;
					}		
					break;				
					
				case GameState.WaitingShown:
					_nextEventTime = 5f;
					break;
					
				case GameState.Hiding:
					foreach(var v in _birds)
						v.SendOut();
					break;
					
				case GameState.WaitingHidden:

					if(_totalMatched == _totalToMatch)
					{
						Particles.Spawn("Closure1", GameUI.ToAbsolute(GameUI.Location(ViewLocation.CenterMiddle)), 0f);
						Audio.Play("211_completato");
					}

					_nextEventTime = 2f;
					break;
					
				case GameState.End:					
					_score.Text =Localization.GetResource<string>("HelloMessage");
					AnchorControl(_score, "", _scale, -0.183f, 188f, 215f);
					_symbol.Text = "";
					_nextEventTime = 2f;
					Audio.Play("211_vittoria");
					break;
			}
		}
		
		private void Letter_Click(object sender, EventArgs e)
		{
			Button button = sender as Button;
			
			if(String.IsNullOrEmpty(button.Text))
				return;
	
			if(_totalMatched >= _totalToMatch)
				return;
				
			if(button.Text[0] == _symbol.Text[0])
			{
				Audio.Play("211_giusto");
				_totalMatched ++;
				_stageMatched ++;				
				Particles.Spawn("CircleStars1", GameUI.ToAbsolute(button.Rectangle.Center), 0f);
				button.IsVisible = false;
			}
			else
			{
				Audio.Play("211_sbagliato");
			}		
		}
		
		#endregion	
	}	
}
