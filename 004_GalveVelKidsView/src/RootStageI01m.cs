/*
 * Runs a timed catching minigame and then a scoreboard where the caught items are sorted by
 * dragging. During play the player drags a catcher around the screen, while items spawn from a
 * fixed pool, grow in, drift along a wavy path and vanish or are collected when they touch the
 * catcher area. Each catch is recorded as a CollectedBonusItem, and after the match these records
 * are rebuilt as draggable buttons that the player drops into destination zones to raise a counter
 * kept in Flow. A GameState machine drives everything: Update advances timers and checks state
 * conditions, SetState performs the entry work of each state, and the fade frame's completion
 * event moves between the faded states until End reports success.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Input;
using GalveVel.Core.Logic;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
	public abstract class RootStageI01m : PlayView
	{
		public static string GameName = "Bonus";
		public static string Indexes = "1,0";
		
		/// <summary>
		/// Per-slot state of one pooled item. Being a struct, it is changed in place only through
		/// the array element; a local copy must be written back, as SpawnBonusItem does.
		/// </summary>
		protected struct BonusItem
		{
			public ImageFrame ImageFrame;
			public RectangleF OriginalRectangle;
			public Vector2 StartPosition;
			public Vector2 EndPosition;
			public TimeSpan SpawnTime;
			public TimeSpan RemovalTime;
			public TimeSpan PickUpTime;
			public TimeSpan TrajectoryStartTime;
			public TimeSpan TrajectoryEndTime;
			public float TrajectoryOffset;
			public float TrajectorySineFraction;
			public bool PickedUp;
			public float AngularSpeed;
			
			/// <summary>
			/// Sets the size to OriginalRectangle times scale while keeping the centre fixed: it
			/// measures how far the centre moved after the resize and shifts the frame back by that
			/// amount. For example, a 100x100 original at scale 0.5 becomes 50x50 with the same
			/// centre.
			/// </summary>
			public void Resize(float scale)
			{
				Vector2 center = ImageFrame.Rectangle.Center;
				this.ImageFrame.Resize(this.OriginalRectangle.Width * scale, this.OriginalRectangle.Height * scale);
				Vector2 delta = this.ImageFrame.Rectangle.Center - center;
				this.ImageFrame.Move(this.ImageFrame.Rectangle.Location - delta);
			}
		}
		
		/// <summary>
		/// Snapshot of a caught item, taken in CollectBonusItem and turned into a scoreboard button
		/// on entering ScoreboardFadein.
		/// </summary>
		public struct CollectedBonusItem
		{
			public string Image;
			public Color Color;
			public float Scale;
			public float Angle;
		
			public CollectedBonusItem(string image, float scale, float angle, Color color)
			{
				this.Image = image;
				this.Color = color;
				this.Scale = scale;
				this.Angle = angle;
			}
		}
		
		/// <summary>
		/// Members are compared with &lt; in HandleInput, so their order matters: every state
		/// before ScoreboardFadein counts as part of the match.
		/// </summary>
		protected enum GameState
		{
			Begin,
			MatchFadein,
			MatchPopup,
			PlayMatch,
			MatchFadeout,
			ScoreboardFadein,
			Scoreboard,
			ScoreboardParty,
			ScoreboardFadeout,
			End,
		}

		// LEVEL SPECIFICS
		protected int ks;			
		protected ImageFrame _catcherBody;
		protected ImageFrame[] _catcherBodyMotionBlur;
		protected ImageFrame _catcher;
		/// <summary>
		/// Fixed pool of _maxConcurrentItems slots; the active items always occupy indices 0 to
		/// _currentItems - 1, kept packed by RemoveBonusItem's swap.
		/// </summary>
		protected BonusItem[] _items;
		protected TimeSpan _nextSpawnTime;
		protected int _currentItems;
		/// <summary>
		/// Time since the last state change; SetState resets it, and all spawn, lifetime and
		/// state-duration checks compare against it.
		/// </summary>
		protected TimeSpan _stateTime;
		/// <summary>
		/// Time since the view started, never reset; it drives the scoreboard's pulsing effects.
		/// </summary>
		protected TimeSpan _totalTime;
		protected bool _isDragging;
		/// <summary>
		/// Cursor position relative to the catcher body's corner at grab time, so the body does not
		/// jump to put its corner under the cursor.
		/// </summary>
		protected Vector2 _touchOffset;
		protected ImageFrame _clockFrame;
		protected ImageFrame _clockBody;
		protected ImageFrame _clockHand;
		protected ImageFrame _catcherEye0;
		protected ImageFrame _catcherEye1;
		/// <summary>
		/// Current eye displacements, eased toward a target each input update rather than set
		/// directly.
		/// </summary>
		protected Vector2 _catcherEye0CurrentOffset;
		protected Vector2 _catcherEye1CurrentOffset;
		protected List<ImageFrame> _levelSpecificDecorations;
		/// <summary>
		/// Drop zones for scoreboard items, tested in RootStageI01m_MouseDragEnd against the
		/// dropped control's anchor point.
		/// </summary>
		protected RectangleF[] _endBonusItemDestination;
		/// <summary>
		/// Scoreboard buttons still waiting to be dropped; the Scoreboard state ends when this list
		/// is empty.
		/// </summary>
		protected List<ButtonFrame> _collectedItems;
		
		protected FadeFrame _fadeFrame;
		protected GameState _gameState;
		
		protected Label _scoreLabel;
		
		protected Label _scoreLabel0;
		protected Label _scoreLabel1;
		protected ImageFrame _scoreLabel0Decoration;
		protected ImageFrame _scoreLabel1Decoration;
		protected Vector2 _scoreLabel0Anchor = new Vector2(-166, -242);
		protected Vector2 _scoreLabel0DecorationAnchor = new Vector2(-340, -236);
		protected Vector2 _scoreLabel1Anchor = new Vector2(280, 250);
		protected Vector2 _scoreLabel1DecorationAnchor = new Vector2(107, 252);
		protected TimeSpan _scoreboardDuration;

		protected ImageFrame[] _scoreBoardStars;

		protected int _score;
		protected List<CollectedBonusItem> _collectedBonusItems;
		protected ImageFrame _scoreLabelBackground;
		protected ImageFrame[] _starsGoingInScore;
		/// <summary>
		/// Set while the score label's popping action runs, so rapid catches do not stack several
		/// pop actions on it.
		/// </summary>
		protected bool _animatingScore;

		// SETTINGS
		protected int _maxConcurrentItems;
		protected TimeSpan _spawnCooldown;
		protected TimeSpan _spawnAnimationLength;
		protected TimeSpan _pickUpAnimationLength;
		protected TimeSpan _bonusItemLifeTime;
		protected string[] _bonusImages;
		protected Vector2 _catcherAreaOffset;
		protected Vector2 _catcherOffset;
		protected Vector2 _catcherEye0Offset;
		protected Vector2 _catcherEye1Offset;
		protected float _catcherEyeDistanceFromCenter;
		protected RectangleF _catcherAreaRectangle;
		protected Color[] _colors;
		protected string _catcherImage;		
		protected string _catcherBodyImage;
		/// <summary>
		/// Fraction of an item's size used for hit tests; GetCollisionRectangle shrinks the
		/// rectangle around its centre by this factor.
		/// </summary>
		protected float _collisionRectangleScale;
		protected TimeSpan _totalGameDuration;		
		
		protected float _clockScale;
		protected float _catcherScale;
		protected string _spawnEffect;
		protected string _disappearEffect;
		protected string _catchEffect;
		protected string _catcherEyeImage;
		protected float _catcherEyeScale;
		protected float _minItemScale;
		protected float _maxItemScale;
		protected float _maxEyeSpeed;
		protected Vector2[] _scoreBoardStarsPositions;
		protected string _popupSound;
		protected string _victorySound;
		protected float _scoreBoardItemsScale;
		protected string _scoreBoardBackground;
		protected string _scoreImage0;
		protected string _scoreImage1;
		protected string _scoreBoardStarsImage;
		protected string _starsGoingInScoreImage;
		/// <summary>
		/// Score label anchor, computed in LayoutHUD and reused in CollectBonusItem to re-anchor
		/// the label after its text changes size.
		/// </summary>
		protected Vector2 _scorePosition;

		public RootStageI01m(GameDirector director) : base(director)
		{			
		}
		
		protected abstract void PlaceCollectedItems();
		
		/// <summary>
		/// SetLevel runs before base.Initialize, so the adjusted help text is in place when the
		/// base view initializes.
		/// </summary>
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{	
			this.BackgroundMusic = "main_theme_circus";
			this.SetLevel(Flow.Current.GetNextLevel(this));
			this.MouseDragBegin += this.RootStageI01m_MouseDragBegin;
			this.MouseDragEnd += this.RootStageI01m_MouseDragEnd;			
			
			base.Initialize(controllingPlayer, settings);
		}
		
		public override void LoadControls()
		{
			// Three trailing copies of the catcher body; their Trasparency is 1/(3 - i + 5),
			// giving 1/8, 1/7 and 1/6 for i = 0, 1, 2.
			this._catcherBodyMotionBlur = new ImageFrame[3];
			for(int i = 0; i < this._catcherBodyMotionBlur.Length; i++)
			{
				this._catcherBodyMotionBlur[i] = new ImageFrame();
				this._catcherBodyMotionBlur[i].Image = this._catcherBodyImage;
				this._catcherBodyMotionBlur[i].Trasparency = 1.0f / (this._catcherBodyMotionBlur.Length - i + 5);
				this._catcherBodyMotionBlur[i].ID = "CatcherBodyMotionBlur" + i;
				this._catcherBodyMotionBlur[i].AdjustSizeByImage(this._catcherScale);
			}
			this._catcherBody = new ImageFrame();
			this._catcherBody.Image = this._catcherBodyImage;
			this._catcherBody.ID = "CatcherBody";
			this._catcherBody.AdjustSizeByImage(this._catcherScale);
			this._catcherEye0 = new ImageFrame();
			this._catcherEye0.Image = this._catcherEyeImage;
			this._catcherEye0.ID = "CatcherEye0";
			this._catcherEye0.AdjustSizeByImage(this._catcherScale * this._catcherEyeScale);
			this._catcherEye1 = new ImageFrame();
			this._catcherEye1.Image = this._catcherEyeImage;
			this._catcherEye1.ID = "CatcherEye1";
			this._catcherEye1.AdjustSizeByImage(this._catcherScale * this._catcherEyeScale);
			this._catcher = new ImageFrame();
			this._catcher.Image = this._catcherImage;
			this._catcher.ID = "Catcher";
			this._catcher.Trasparency = 1.0f;
			this._catcher.AdjustSizeByImage(this._catcherScale);
			// These settings are scaled in place by _catcherScale, so they must hold unscaled
			// values before this runs; a second call would scale them again.
			this._catcherAreaRectangle.Width *= this._catcherScale;
			this._catcherAreaRectangle.Height *= this._catcherScale;
			this._catcherAreaOffset *= this._catcherScale;
			this._catcherOffset *= this._catcherScale;
			this._catcherEye0Offset *= this._catcherScale;
			this._catcherEye1Offset *= this._catcherScale;

			// All item frames are made up front, hidden and disabled; spawning only reconfigures a
			// slot and never creates controls.
			this._items = new BonusItem[this._maxConcurrentItems];
			for(int i = 0; i < this._maxConcurrentItems; i++)
			{
				ImageFrame frame = new ImageFrame();
				frame.ID = "item" + i;
				frame.Trasparency = 1.0f;
				frame.IsEnabled = false;
				frame.IsVisible = false;
					
				this._items[i].ImageFrame = frame;
			}	
			
			this._clockFrame = new ImageFrame();
			this._clockFrame.ID = "ClockFrame";
			this._clockFrame.Image = "circle";
			this._clockFrame.AdjustSizeByImage(this._clockScale * 1.2f);
			this._clockFrame.IsVisible = false;			
			this._clockBody = new ImageFrame();
			this._clockBody.ID = "ClockBody";
			this._clockBody.Image = "stickers_orologioCorpo";
			this._clockBody.AdjustSizeByImage(this._clockScale);
			this._clockBody.IsVisible = false;		
			this._clockHand = new ImageFrame();
			this._clockHand.ID = "ClockHand";
			this._clockHand.Image = "stickers_lancetta";
			this._clockHand.AdjustSizeByImage(this._clockScale);
			this._clockHand.IsVisible = false;		
			this._scoreLabel = new Label();
			this._scoreLabel.ID = "Counter";
			this._scoreLabel.Text = "0";
			this._scoreLabel.FontColor = Color.Black;
			this._scoreLabel.FontScale = 2.0f;
			this._scoreLabel.IsVisible = false;
			this._scoreLabelBackground = new ImageFrame();
			this._scoreLabelBackground.ID = "CounterBg";
			this._scoreLabelBackground.IsVisible = false;
			this._scoreLabelBackground.Image = "circle";
			this._scoreLabelBackground.AdjustSizeByImage(this._clockScale * 1.2f);
			
			this._scoreLabel0 = new Label();
			this._scoreLabel0.ID = "Counter0";
			this._scoreLabel0.FontColor = Color.Black;
			this._scoreLabel0.FontScale = 2.0f;
			this._scoreLabel0.IsVisible = false;
			this._scoreLabel0Decoration = new ImageFrame();
			this._scoreLabel0Decoration.ID = "Decoration0";
			this._scoreLabel0Decoration.Image = this._scoreImage0;
			this._scoreLabel0Decoration.AdjustSizeByImage();
			this._scoreLabel0Decoration.IsVisible = false;
			
			this._scoreLabel1 = new Label();
			this._scoreLabel1.ID = "Counter1";
			this._scoreLabel1.FontColor = Color.Black;
			this._scoreLabel1.FontScale = 2.0f;
			this._scoreLabel1.IsVisible = false;
			this._scoreLabel1Decoration = new ImageFrame();
			this._scoreLabel1Decoration.ID = "Decoration1";
			this._scoreLabel1Decoration.Image = this._scoreImage1;
			this._scoreLabel1Decoration.AdjustSizeByImage();
			this._scoreLabel1Decoration.IsVisible = false;
			
			this._fadeFrame = new FadeFrame();
			this._fadeFrame.ID = "FadeFrame";
			this._fadeFrame.TransitionPosition = 1.0f;
			this._fadeFrame.Duration = 1700;
			this._fadeFrame.FadingComplete += this.FadeFrame_FadingComplete;
			
			// Each scoreboard star is anchored at its configured position;
			// UpdateScoreboardDecorations later resizes it around that anchor.
			this._scoreBoardStars = new ImageFrame[this._scoreBoardStarsPositions.Length];
			for(int i = 0; i < this._scoreBoardStarsPositions.Length; i++)
			{
				ImageFrame decoration = new ImageFrame();
				decoration.ID = "SBStar" + i;
				decoration.Image = this._scoreBoardStarsImage;
				decoration.AdjustSizeByImage();
				decoration.IsVisible = false;
				this._scoreBoardStars[i] = decoration;
				Vector2 anchor = this._scoreBoardStarsPositions[i];
				this.AnchorControl(decoration, anchor.X, anchor.Y);
			}
			
			// Fills every slot of _starsGoingInScore with a hidden frame; these fly to the total
			// counter when an item is dropped into a zone.
			for(int i = 0; i < this._starsGoingInScore.Length; i++)
			{
				ImageFrame decoration = new ImageFrame();
				decoration.ID = "StarToScore" + i;
				decoration.Image = this._starsGoingInScoreImage;
				decoration.AdjustSizeByImage();
				decoration.IsVisible = false;
				this._starsGoingInScore[i] = decoration;
			}
				
			for(int i = 0; i < this._catcherBodyMotionBlur.Length; i++)
				this.UI.Controls.Add(this._catcherBodyMotionBlur[i]);
			this.UI.Controls.Add(this._catcherBody);
			this.UI.Controls.Add(this._catcherEye0);
			this.UI.Controls.Add(this._catcherEye1);
			this.UI.Controls.Add(this._catcher);
			for(int i = 0; i < this._maxConcurrentItems; i++)
				this.UI.Controls.Add(this._items[i].ImageFrame);
			this.UI.Controls.Add(this._clockFrame);
			this.UI.Controls.Add(this._clockBody);	
			this.UI.Controls.Add(this._clockHand);
			this.UI.Controls.Add(this._scoreLabelBackground);
			this.UI.Controls.Add(this._scoreLabel);
			for(int i = 0; i < this._scoreBoardStars.Length; i++)
				this.UI.Controls.Add(this._scoreBoardStars[i]);
			for(int i = 0; i < this._starsGoingInScore.Length; i++)
				this.UI.Controls.Add(this._starsGoingInScore[i]);
			this.UI.Controls.Add(this._scoreLabel0);
			this.UI.Controls.Add(this._scoreLabel1);
			this.UI.Controls.Add(this._scoreLabel0Decoration);
			this.UI.Controls.Add(this._scoreLabel1Decoration);
			this.UI.Controls.Add(this._fadeFrame);
			
			base.LoadControls();
		}
		
		public override void HandleInput(InputController input)
		{
			// Catcher motion and the eyes are only handled from Begin through MatchFadeout; once
			// the scoreboard starts, those controls are removed.
			if(this._gameState < GameState.ScoreboardFadein)
			{
				// Each blur copy moves to where the next one was, and the last copy to the body's
				// position, before the body itself moves. The copies therefore trail the body by
				// one, two and three input updates.
				for(int i = 0; i < this._catcherBodyMotionBlur.Length; i++)
				{
					ImageFrame odd = this._catcherBodyMotionBlur[i];
					ImageFrame next = (i + 1 == this._catcherBodyMotionBlur.Length) ? this._catcherBody : this._catcherBodyMotionBlur[i + 1];
					odd.Move(next.Rectangle.Location);
				}

				Vector2 cursorPosition;
				// Dragging is allowed in MatchPopup as well as PlayMatch, so the player can
				// position the catcher during the one-second popup.
				if(this._gameState == GameState.PlayMatch || this._gameState == GameState.MatchPopup)
				{
					cursorPosition = GameUI.ToRelative(input.CursorPosition);
					if(this._isDragging)
					{
						if(input.IsButtonUp(MouseButton.LeftButton))
							this._isDragging = false;
						else
							this._catcherBody.Move(cursorPosition - this._touchOffset);
					}
					else
					{
						if(input.IsButtonPress(MouseButton.LeftButton))
						{
							// A drag starts only when the press lands on the body or the catcher
							// image; a press elsewhere is ignored until the next press.
							this._isDragging = this._catcherBody.Rectangle.Contains(cursorPosition) || this._catcher.Rectangle.Contains(cursorPosition);
							if(this._isDragging)
							{
								Audio.Play("201_prendoOggetto");
								this._touchOffset = cursorPosition - this._catcherBody.Rectangle.Location;
							}
						}
					}
				}

				// Keeps the body's centre inside the reference area: a centre with X below 0 moves
				// the body so the centre sits at X 0, and one past the right edge moves it to
				// ReferenceWidth - 1. The same holds for Y. The bounds use the centre as it was
				// before these moves.
				RectangleF rect = this._catcherBody.Rectangle; 
				Vector2 bodyCenter = rect.Center;				
				SizeF size = this._catcherBody.HalfSize;
				if(bodyCenter.X < 0)
					this._catcherBody.Move(-size.Width, this._catcherBody.Rectangle.Location.Y);
				else if(bodyCenter.X >= GameUI.ReferenceWidth)
					this._catcherBody.Move(GameUI.ReferenceWidth - 1 - size.Width, this._catcherBody.Rectangle.Location.Y);
				if(bodyCenter.Y < 0)
					this._catcherBody.Move(this._catcherBody.Rectangle.Location.X, -size.Height);
				else if(bodyCenter.Y >= GameUI.ReferenceHeight)
					this._catcherBody.Move(this._catcherBody.Rectangle.Location.X, GameUI.ReferenceHeight - 1 - size.Height);
				// The catcher image follows the body at a fixed, scaled offset, after the clamping
				// so both stay together.
				this._catcher.Move(this._catcherBody.Rectangle.Location + this._catcherOffset);
				
				// The eyes aim at the centre of the nearest active item, each measured from its
				// own eye centre at rest.
				Vector2 center = GetNearestBonusItemPosition(bodyCenter);
				Vector2 dir0 = center - (this._catcherBody.Rectangle.Location + this._catcherEye0Offset + this._catcherEye0.HalfSize.ToVector2());
				Vector2 dir1 = center - (this._catcherBody.Rectangle.Location + this._catcherEye1Offset + this._catcherEye1.HalfSize.ToVector2());
				
				Vector2 eyeTargetOffset0 = Vector2.Zero;
				Vector2 eyeTargetOffset1 = Vector2.Zero;
				// With no active items the target stays zero, so the eyes drift back to their rest
				// offsets.
				if(this._currentItems > 0)
				{
					eyeTargetOffset0 = MathCommon.ClampVector(dir0, 0.0f, this._catcherEyeDistanceFromCenter);
					eyeTargetOffset1 = MathCommon.ClampVector(dir1, 0.0f, this._catcherEyeDistanceFromCenter);
				}
				
				// The change applied each update is passed through ClampVector with _maxEyeSpeed
				// as the upper bound, so the eyes glide toward their target instead of snapping to
				// it.
				this._catcherEye0CurrentOffset += MathCommon.ClampVector(eyeTargetOffset0 - this._catcherEye0CurrentOffset, 0.0f, this._maxEyeSpeed);
				this._catcherEye1CurrentOffset += MathCommon.ClampVector(eyeTargetOffset1 - this._catcherEye1CurrentOffset, 0.0f, this._maxEyeSpeed);
				
				this._catcherEye0.Move(this._catcherBody.Rectangle.Location + this._catcherEye0Offset + this._catcherEye0CurrentOffset);
				this._catcherEye1.Move(this._catcherBody.Rectangle.Location + this._catcherEye1Offset + this._catcherEye1CurrentOffset);
			}
					
			base.HandleInput(input);
		}

		public override void Update(GameTime gameTime)
		{	
			// Both timers advance before the state check, so a state that times out this frame
			// switches on the frame it expires.
			this._stateTime += gameTime.ElapsedGameTime;
			this._totalTime += gameTime.ElapsedGameTime;
			
			this.CheckGameStateConditions();
			
			float matchProgress;
			switch(this._gameState)
			{
				case GameState.PlayMatch:
					// HURRY UP SUONO
					Audio.Play("tickOrologio", "201_clickOrologio");
					// Fraction of the match elapsed, turned into a full turn of the clock hand;
					// for example 15 s of a 60 s match gives 0.25, a quarter turn of π/2 radians.
					matchProgress = (float)(_stateTime.TotalMilliseconds / _totalGameDuration.TotalMilliseconds);
					this._clockHand.Angle = (float)(matchProgress * Math.PI * 2d);
					
					RectangleF r = this._catcherBody.Rectangle;
					Vector2 c = r.Center;
					this._catcherBody.Trasparency = 1.0f;					
					// The catch area follows the body each frame before items are tested against
					// it in UpdateBonusItems.
					this._catcherAreaRectangle.Location = this._catcherBody.Rectangle.Location + this._catcherAreaOffset;

					// _nextSpawnTime starts at zero and stateTime is reset on entering PlayMatch,
					// so the first item appears on the first update; after that, spawns are at
					// least _spawnCooldown apart and only while a pool slot is free.
					if(this._nextSpawnTime < this._stateTime && this._currentItems < this._maxConcurrentItems)
					{
						this.SpawnBonusItem();
						this._nextSpawnTime = this._stateTime + this._spawnCooldown;
					}
					this.UpdateBonusItems();	
					break;
					
				case GameState.ScoreboardFadein:
					this.UpdateScoreboardDecorations();
					break;
					
				case GameState.Scoreboard:		  
					this.UpdateScoreboardDecorations();
					break;

				case GameState.ScoreboardParty:
					// During the celebration, a star particle is spawned at a random point in
					// front of the fade frame on every update.
					float z = LayerDepth.GetAdjacentZ(this._fadeFrame.RenderDepth, AdjacentDepth.Front);
					ParticlePosition position = ParticlePosition.Aligned;
					Vector2 randomPoint = Randomizer.PointInGameUI();
					Vector2 randomSpeed = Vector2.Zero;
					float randomAngularSpeed = 0.0f;
					Particles.Spawn("", "Stars3", randomPoint, randomSpeed, randomAngularSpeed, z, position);
					this.UpdateScoreboardDecorations();
					break;

				case GameState.ScoreboardFadeout:
					this.UpdateScoreboardDecorations();
					break;
			}
					
			base.Update(gameTime);
		}
		
		public override void Draw(GameTime gameTime)
		{		
			base.Draw(gameTime);
		}
		
		/// <summary>
		/// Handles the time-driven and count-driven transitions; transitions that wait for a fade
		/// are made in FadeFrame_FadingComplete instead. Begin moves on at once, MatchPopup lasts
		/// one second, PlayMatch lasts _totalGameDuration, Scoreboard lasts until every item is
		/// dropped, and ScoreboardParty lasts just over three seconds.
		/// </summary>
		protected void CheckGameStateConditions()
		{
			switch(this._gameState)
			{
				case GameState.Begin:
					this.SetState(GameState.MatchFadein);
					break;
				case GameState.MatchPopup:
					if(this._stateTime >= TimeSpan.FromSeconds(1))
						this.SetState(GameState.PlayMatch);
					break;
				case GameState.PlayMatch:
					if(this._stateTime >= this._totalGameDuration)
						this.SetState(GameState.MatchFadeout);
					break;
				case GameState.Scoreboard:
					if(this._collectedItems.Count == 0)
						this.SetState(GameState.ScoreboardParty);
					break;

				case GameState.ScoreboardParty:
					if(this._stateTime.TotalSeconds > 3)
						this.SetState(GameState.ScoreboardFadeout);
					break;
			}
		}

		/// <summary>
		/// Runs the entry work of the new state. Asking for the current state returns early, so
		/// _stateTime is not reset and the entry work does not repeat.
		/// </summary>
		protected virtual void SetState(GameState state)
		{
			if(state == this._gameState)
				return;

			this._stateTime = TimeSpan.Zero;
			this._gameState = state;

			switch (this._gameState)
			{
				case GameState.MatchFadein:
					// The fade frame starts fully covering the screen (TransitionPosition 1 in
					// LoadControls); fading it out reveals the level, and its completion moves on
					// to MatchPopup.
					this._fadeFrame.SendOut();
					break;
					
				case GameState.MatchPopup:
					for(int i = 0; i < this._catcherBodyMotionBlur.Length; i++)
						this._catcherBodyMotionBlur[i].IsVisible = true;
					this._catcherBody.IsVisible = true;
					this._catcherEye0.IsVisible = true;
					this._catcherEye1.IsVisible = true;
					this._catcher.IsVisible = true;
					for(int i = 0; i < this._maxConcurrentItems; i++)
						this._items[i].ImageFrame.IsVisible = true;
					this._clockFrame.IsVisible = true;
					this._clockBody.IsVisible = true;
					this._clockHand.IsVisible = true;
					this._scoreLabel.IsVisible = true;
					this._scoreLabelBackground.IsVisible = true;
					Audio.Play(this._popupSound);
					break;
					
				case GameState.MatchFadeout:
					Audio.Stop("tickOrologio");
					Audio.Play(this._victorySound);
					this._fadeFrame.BringToFront();
					this._fadeFrame.SendIn();
					// While the screen fades in, the catcher slides to the screen centre with
					// exponentially changing velocity.
					this.Actions.AddAction(new ActionDescriptor()
					{
						Widget = this._catcherBody,
						Criteria = ActionCriteria.Translation,
						Effect = ActionEffect.ExponentialVelocity,
						Destination = new Vector2(GameUI.ReferenceWidth / 2.0f, GameUI.ReferenceHeight / 2.0f),
						MovementSpeed = 0.25f,
						BringToFront = false
					});
					this._clockFrame.IsVisible = false;
					this._clockHand.IsVisible = false;
					this._clockBody.IsVisible = false;
					this._scoreLabel.IsVisible = false;
					this._scoreLabelBackground.IsVisible = false;
					break;
					
				case GameState.ScoreboardFadein:
					// The play controls are taken out of the UI instead of hidden, and particles
					// are cleared so nothing from the match remains on the scoreboard.
					this.UI.Controls.Remove(this._catcher);
					this.UI.Controls.Remove(this._catcherEye0);
					this.UI.Controls.Remove(this._catcherEye1);
					this.UI.Controls.Remove(this._catcherBody);
					for(int i = 0; i < this._catcherBodyMotionBlur.Length; i++)
						this.UI.Controls.Remove(this._catcherBodyMotionBlur[i]);
					for(int i = 0; i < this._items.Length; i++)
						this.UI.Controls.Remove(this._items[i].ImageFrame);
					this.UI.Controls.Remove(this._clockFrame);
					this.UI.Controls.Remove(this._clockHand);
					this.UI.Controls.Remove(this._clockBody);
					this.UI.Controls.Remove(this._scoreLabel);
					this.UI.Controls.Remove(this._scoreLabelBackground);
					Particles.ClearAll();
					int index = 0;
					this._collectedItems = new List<ButtonFrame>();
					// Each recorded catch becomes a button tagged "CollectedItem"; the tag is what
					// the drag handlers check to allow dragging and dropping.
					foreach(CollectedBonusItem item in this._collectedBonusItems)
					{
						ButtonFrame frame = new ButtonFrame();
						frame.Image = item.Image;
						frame.ID = "CollectedItem" + index++;
						frame.Tag = "CollectedItem";
						frame.AdjustSizeByImage(this._scoreBoardItemsScale);
						frame.ImageColor = item.Color;
						this._collectedItems.Add(frame);
						this.UI.Controls.Add(frame);		
					}
					// Abstract hook; the subclass positions the newly built buttons in
					// _collectedItems.
					this.PlaceCollectedItems();
					
					this._scoreLabel0.IsVisible = true;
					// Counter 0 shows how many items remain to be dropped, and counter 1 shows the
					// running total kept in Flow.Current.
					this._scoreLabel0.Text = this._collectedItems.Count.ToString();
					this._scoreLabel0.AdjustSizeByImage();
					this.AnchorControl(this._scoreLabel0, this._scoreLabel0Anchor.X, this._scoreLabel0Anchor.Y);
					this._scoreLabel0Decoration.IsVisible = true;
					this.AnchorControl(this._scoreLabel0Decoration, this._scoreLabel0DecorationAnchor.X, this._scoreLabel0DecorationAnchor.Y);
					this._scoreLabel1.IsVisible = true;
					this._scoreLabel1.Text = Flow.Current.CollectedBonusItems.ToString();
					this._scoreLabel1.AdjustSizeByImage();
					this.AnchorControl(this._scoreLabel1, this._scoreLabel1Anchor.X, this._scoreLabel1Anchor.Y);
					this._scoreLabel1Decoration.IsVisible = true;
					this.AnchorControl(this._scoreLabel1Decoration, this._scoreLabel1DecorationAnchor.X, this._scoreLabel1DecorationAnchor.Y);

					foreach(ImageFrame frame in this._scoreBoardStars)
						frame.IsVisible = true;					
					
					this.ChangeBackground(this._scoreBoardBackground);
					this._fadeFrame.BringToFront();
					this._fadeFrame.SendOut();
					break;

				case GameState.ScoreboardParty:
					Audio.Play("20625_vittoria");
					break;

				case GameState.ScoreboardFadeout:
					this._fadeFrame.BringToFront();
					this._fadeFrame.SendIn();
					break;
			}
		}
		
		/// <summary>
		/// Fills the first free pool slot with a random image, scale, colour, spin and path, times
		/// its grow-in and lifetime, and then grows _currentItems. The item grows in from SpawnTime
		/// to TrajectoryStartTime, travels until TrajectoryEndTime, and is removed at RemovalTime,
		/// which equals the trajectory end unless the item is caught.
		/// </summary>
		protected void SpawnBonusItem()
		{
			BonusItem bonusItem = this._items[this._currentItems];
			bonusItem.SpawnTime = this._stateTime;
			bonusItem.TrajectoryStartTime = this._stateTime + this._spawnAnimationLength;
			bonusItem.TrajectoryEndTime = this._stateTime + this._spawnAnimationLength + this._bonusItemLifeTime;
			bonusItem.RemovalTime = bonusItem.TrajectoryEndTime;
			bonusItem.StartPosition = this.RandomSpawnPosition();
			bonusItem.EndPosition = this.RandomEndPointPosition(bonusItem.StartPosition);			
			// A random spin between -2π and 2π radians per second, that is, up to one full turn a
			// second in either direction.
			bonusItem.AngularSpeed = Randomizer.RandomFloat(-2.0f, 2.0f) * (float)Math.PI;
			bonusItem.ImageFrame.Image = Randomizer.RandomObject<string>(this._bonusImages);
			bonusItem.ImageFrame.AdjustSizeByImage(Randomizer.RandomFloat(this._minItemScale, this._maxItemScale));
			bonusItem.ImageFrame.ImageColor = this._colors[Randomizer.RandomInt(this._colors.Length - 1)];
			// The full size is recorded before any shrinking, since Resize scales from
			// OriginalRectangle.
			bonusItem.OriginalRectangle = bonusItem.ImageFrame.Rectangle;
			bonusItem.ImageFrame.Move(bonusItem.StartPosition);
			bonusItem.ImageFrame.IsVisible = true;
			bonusItem.ImageFrame.IsEnabled = true;
			bonusItem.PickedUp = false;
			// Sideways amplitude as a fraction of the path length, from 0.2 to 0.4 on a random
			// side, and how many sine waves (0.5 to 2) fit along the path.
			bonusItem.TrajectoryOffset = (Randomizer.TrueOrFalse() ? 1 : -1) * Randomizer.RandomFloat(0.2f, 0.4f);
			bonusItem.TrajectorySineFraction = Randomizer.RandomFloat(0.5f, 2.0f);
			bonusItem.PickUpTime = TimeSpan.Zero;
			
			Particles.Spawn("Appear" + bonusItem.ImageFrame.ID, this._spawnEffect, 
				GameUI.ToAbsolute(bonusItem.ImageFrame.Rectangle.Center), Vector2.Zero, 0.0f,
			    LayerDepth.GetAdjacentZ(bonusItem.ImageFrame.RenderDepth, AdjacentDepth.Back),
			    ParticlePosition.Aligned);

			// The local struct copy is written back into the slot; without this line none of the
			// settings above would be kept.
			this._items[this._currentItems++] = bonusItem;
			Audio.Play("206_coniglioAvanza");
		}
		
		/// <summary>
		/// Goes through the active items each PlayMatch update: it first tests for a catch, then
		/// removes expired items, then animates the rest by phase (shrinking after a catch, growing
		/// in before the trajectory, otherwise moving along the path). Elements are changed through
		/// this._items[i], so the structs in the array themselves are updated.
		/// </summary>
		protected void UpdateBonusItems()
		{
			for(int i = 0; i < this._currentItems; i++)
			{
				RectangleF rect = this.GetCollisionRectangle(this._items[i].ImageFrame.Rectangle);
				// PickedUp keeps an item from being caught twice while it shrinks away.
				if(!this._items[i].PickedUp && rect.Intersects(this._catcherAreaRectangle))
					this.CollectBonusItem(i);

				if(this._items[i].RemovalTime < this._stateTime)
				{
					// The removal swaps the last active item into slot i, so i is stepped back so
					// that this item is processed in the same pass.
					this.RemoveBonusItem(i--);
					continue;
				}
				
				if(this._items[i].PickedUp)
				{
					TimeSpan delta = this._stateTime - this._items[i].PickUpTime;
					// Shrinks from full size to zero over the pick-up window; for example, 100 ms
					// into a 400 ms window gives a fraction of 0.25 and a size of 0.75.
					float scale = (float)(delta.TotalMilliseconds / (this._items[i].RemovalTime - this._items[i].PickUpTime).TotalMilliseconds);
					this._items[i].Resize(1.0f - scale);
				}
				else if(this._stateTime < this._items[i].TrajectoryStartTime)
				{
					TimeSpan delta = this._stateTime - this._items[i].SpawnTime;
					// Grows from zero to full size over the spawn animation; for example, 250 ms
					// into 500 ms gives half size.
					float scale = (float)(delta.TotalMilliseconds / (this._items[i].TrajectoryStartTime - this._items[i].SpawnTime).TotalMilliseconds);
					this._items[i].Resize(scale);
				}
				else if(this._items[i].TrajectoryStartTime <= this._stateTime && this._items[i].TrajectoryEndTime >= this._stateTime)
				{
				    TimeSpan delta = this._stateTime - this._items[i].TrajectoryStartTime;
				    // t runs from 0 to 1 along the straight line from StartPosition to
				    // EndPosition.
				    float t = (float)(delta.TotalMilliseconds / (this._items[i].TrajectoryEndTime - this._items[i].TrajectoryStartTime).TotalMilliseconds);
				    float x = this._items[i].StartPosition.X + t * (this._items[i].EndPosition.X - this._items[i].StartPosition.X);
				    float y = this._items[i].StartPosition.Y + t * (this._items[i].EndPosition.Y - this._items[i].StartPosition.Y);
				    Vector2 pos = new Vector2(x, y);
				    Vector2 dir = this._items[i].EndPosition - this._items[i].StartPosition;
				    // The perpendicular has the same length as the path, so the sideways swing
				    // scales with distance; for a path 300 units long with TrajectoryOffset 0.3,
				    // the peak displacement is 90 units.
				    Vector2 normal = new Vector2(dir.Y, -dir.X);
				    pos += normal * (float)Math.Sin(t * Math.PI * 2 * this._items[i].TrajectorySineFraction) * this._items[i].TrajectoryOffset;
					this._items[i].ImageFrame.Move(pos);
				    this._items[i].ImageFrame.Angle = this._items[i].AngularSpeed * (float)((this._stateTime - this._items[i].TrajectoryStartTime).TotalSeconds);
				}

				
			}
		}
				
		/// <summary>
		/// Keeps the pool packed by swapping the removed slot with the last active one. For
		/// example, with three items, removing index 0 moves the item from index 2 into index 0 and
		/// parks the removed one at index 2, beyond the active count.
		/// </summary>
		protected void RemoveBonusItem(int i)
		{
			this._currentItems--;
			BonusItem item = this._items[i];
			this._items[i] = this._items[this._currentItems];
			this._items[this._currentItems] = item;
			item.ImageFrame.IsEnabled = false;
			item.ImageFrame.IsVisible = false;
			
			// Only items that expire without being caught show the disappear effect; caught ones
			// already had the catch effect.
			if(!item.PickedUp)
			{				
				Particles.Spawn("Disappear" + item.ImageFrame.ID, this._disappearEffect, 
					GameUI.ToAbsolute(item.ImageFrame.Rectangle.Center), Vector2.Zero, 0.0f,
				    LayerDepth.GetAdjacentZ(item.ImageFrame.RenderDepth, AdjacentDepth.Back),
				    ParticlePosition.Aligned);
			}
		}
		
		/// <summary>
		/// Marks the item caught and shortens its life to the pick-up animation, so
		/// UpdateBonusItems shrinks it and then removes it. It also raises the score and records a
		/// CollectedBonusItem for the scoreboard.
		/// </summary>
		public void CollectBonusItem(int i)
		{
			this._items[i].PickedUp = true;
			this._items[i].PickUpTime = this._stateTime;
			this._items[i].RemovalTime = this._stateTime + this._pickUpAnimationLength;
			
			Particles.Spawn("Disappear" + this._items[i].ImageFrame.ID, this._catchEffect, 
				GameUI.ToAbsolute(this._items[i].ImageFrame.Rectangle.Center), Vector2.Zero, 0.0f,
			    LayerDepth.GetAdjacentZ(this._items[i].ImageFrame.RenderDepth, AdjacentDepth.Back),
			    ParticlePosition.Aligned);
			
			this._scoreLabel.Text = (++this._score).ToString();
			this._scoreLabel.AdjustSizeByImage();
			if(!this._animatingScore)
			{
				this._animatingScore = true;
				this.Actions.AddAction(new ActionDescriptor()
				{
					Widget = this._scoreLabel,
					Duration = 0.3f,
					Effect = ActionEffect.Popping,
					Criteria = ActionCriteria.Duration,
					BringToFront = false,
					WhenCompleted = x => { this._animatingScore = false; }
				});
			}

			// The label is re-anchored after its text changes, since AdjustSizeByImage can change
			// its size.
			this.AnchorControl(this._scoreLabel, this._scorePosition.X, this._scorePosition.Y);

			Color color = this._items[i].ImageFrame.ImageColor;
			string image = this._items[i].ImageFrame.Image;
			CollectedBonusItem collectedItem = new CollectedBonusItem(image, this._items[i].ImageFrame.GetScaleByImageSize(), this._items[i].ImageFrame.Angle, color);
			this._collectedBonusItems.Add(collectedItem);

			Audio.Play("201_oggettoGiusto");
		}
		
		/// <summary>
		/// Returns the centre of the active item closest to the given point by comparing squared
		/// distances. With no active items it returns Vector2.Zero, which HandleInput ignores
		/// because it checks _currentItems first.
		/// </summary>
		private Vector2 GetNearestBonusItemPosition(Vector2 center)
		{
			float minDistanceSq = float.MaxValue;
			Vector2 target = Vector2.Zero;
			for(int i = 0; i < this._currentItems; i++)
			{
				Vector2 p = this._items[i].ImageFrame.Rectangle.Center;
				float deltaSq = (p - center).LengthSquared();
				if(deltaSq < minDistanceSq)
				{
					minDistanceSq = deltaSq;
					target = p;
				}
			}
			return target;
		}

		protected override void LayoutControls()
		{
			this.AnchorControl(this._catcherBody, 0, 0);
			foreach(BonusItem item in this._items)
				this.AnchorControl(item.ImageFrame, 0, 0);
			base.LayoutControls();
		}

		/// <summary>
		/// The clock goes in the bottom-right corner and the score in the bottom-left, each inset
		/// by its half size plus 4 units. For example, a clock frame 120 wide is centred at
		/// ReferenceWidth - 64.
		/// </summary>
		protected override void LayoutHUD()
		{
			float padding = 4.0f;
			Vector2 clockPosition = new Vector2(GameUI.ReferenceWidth - this._clockFrame.Width * 0.5f - padding, GameUI.ReferenceHeight - this._clockFrame.Height * 0.5f - padding);
			this._scorePosition = new Vector2(this._scoreLabelBackground.Width * 0.5f + padding, GameUI.ReferenceHeight - this._scoreLabelBackground.Height * 0.5f - padding);
			clockPosition = this.GetAnchorFromRelative(clockPosition.X, clockPosition.Y);
			this._scorePosition = this.GetAnchorFromRelative(this._scorePosition.X, this._scorePosition.Y);
			this.AnchorControl(this._clockBody, clockPosition.X, clockPosition.Y);
			this.AnchorControl(this._clockFrame, clockPosition.X, clockPosition.Y);
			this.AnchorControl(this._clockHand, clockPosition.X, clockPosition.Y);
			this.AnchorControl(this._scoreLabelBackground, this._scorePosition.X, this._scorePosition.Y);
			this.AnchorControl(this._scoreLabel, this._scorePosition.X, this._scorePosition.Y);
			
			this.AddControlToHUD(this._clockFrame);
			this.AddControlToHUD(this._clockBody);	
			this.AddControlToHUD(this._clockHand);
			this.AddControlToHUD(this._scoreLabelBackground);
			this.AddControlToHUD(this._scoreLabel);
			
			base.LayoutHUD();
		}
				
		/// <summary>
		/// The view reports success only after the final fade has set GameState.End.
		/// </summary>
		protected override GoalStatus CheckGoalStatus()
		{
			if(this._gameState == GameState.End)
				return GoalStatus.YouSucceeded;
			return GoalStatus.ContinuePlaying;
		}

		/// <summary>
		/// Writes the level index into ks and sets the help text's last letter to "a" for an odd
		/// index or "b" for an even one. A trailing "a" or "b" is removed first, so repeated calls
		/// replace the suffix instead of adding another; for example, "tip_a" with index 4 becomes
		/// "tip_b".
		/// </summary>
		protected virtual void SetLevel(int levelIndex)
		{
			// WE NEED TO ADJUST THE HELPS TEXT BASED ON CURRENT LEVEL INDEX
			this.ks = levelIndex;
			Player player = GalveVel.Core.GameContext.Current.Player as Player;
			Chapter chapter = player.CurrentChapter;
			Level level = player.CurrentLevel;
			string helpText = level.Help;
			if(helpText.EndsWith("a") || helpText.EndsWith("b"))
				helpText = helpText.Substring(0, helpText.Length - 1);
			level.Help = helpText + ((levelIndex % 2) != 0 ? "a" : "b");
		}
		
		/// <summary>
		/// Shrinks the rectangle by _collisionRectangleScale around its centre. For example, a
		/// scale of 0.8 on a 100x50 rectangle at the origin gives X 10, Y 5, width 80 and height
		/// 40.
		/// </summary>
		private RectangleF GetCollisionRectangle(RectangleF original)
		{
			RectangleF rect = RectangleF.Empty;
			rect.X = original.X + (1 - this._collisionRectangleScale) * original.Width * 0.5f;
			rect.Y = original.Y + (1 - this._collisionRectangleScale) * original.Height * 0.5f;
			rect.Width = this._collisionRectangleScale * original.Width;
			rect.Height = this._collisionRectangleScale * original.Height;
			return rect;
		}
		
		/// <summary>
		/// Picks random points at least 40 units inside the reference area until one lies more than
		/// 200 units from the catch area's centre, so items never appear right at the catcher. The
		/// loop retries without limit.
		/// </summary>
		private Vector2 RandomSpawnPosition()
		{
			Vector2 center = this._catcherAreaRectangle.Center;
			Vector2 point = Vector2.Zero;
			float squaredMinDistance = 200.0f * 200.0f;
			RectangleF innerRectangle = new RectangleF(40, 40, GameUI.ReferenceWidth - 80, GameUI.ReferenceHeight - 80);
			do
			{
				point = Randomizer.PointInRectangle(innerRectangle);
			}
			while((point - center).LengthSquared() <= squaredMinDistance);
			return point;
		}
		
		/// <summary>
		/// Uses RandomSpawnPosition repeatedly, rejecting candidates that are more than 500 units
		/// from the start, less than 200 from the start, or less than 200 from the catch area,
		/// along with the further angle test in the loop condition.
		/// </summary>
		private Vector2 RandomEndPointPosition(Vector2 position)
		{
			RandomSpawnPosition();
			Vector2 catchArea = this._catcherAreaRectangle.Center;
			Vector2 point = Vector2.Zero;
			float squaredMinDistance = 200.0f * 200.0f;
			float squaredMaxDistanceFromOrigin = 500.0f * 500.0f;
			float angle;
			do
			{
				point = RandomSpawnPosition();
			}
			while(	(point - position).LengthSquared() > squaredMaxDistanceFromOrigin || 
			        (point - position).LengthSquared() < squaredMinDistance ||
			    	(point - catchArea).LengthSquared() < squaredMinDistance ||
			    	((angle = MathCommon.GetAngleFromDirection(point - catchArea)) - MathCommon.GetAngleFromDirection(point - position) < MathHelper.Pi / 8 && 
			      	angle - MathCommon.GetAngleFromDirection(point - position) > Math.PI * 2 - MathHelper.Pi / 8));
			return point;
		}
		
		private void UpdateScoreboardDecorations()
		{
			if(this._gameState == GameState.Scoreboard)
			{
				for(int i = 0; i < this._collectedItems.Count; i++)
				{
					// A per-index value in [0, 0.5] from a modulo-101 hash gives each item its own
					// flicker rate; for i = 0, 18385 % 101 is 3, giving 0.015. The grey level
					// 38·sin + 217 then swings between 179 and 255.
					float offset = (i * 732119 + 18385) % 101 / 100.0f / 2.0f;
					float sine = (float)Math.Sin(this._totalTime.TotalMilliseconds * (0.75f + offset) / 100.0);
					int snap = (int)(38 * sine + 217);
					this._collectedItems[i].ImageColor = new Color(snap, snap, snap);
				}
			}
			
			for(int i = 0; i < this._scoreBoardStarsPositions.Length; i++)
			{
				ImageFrame frame = this._scoreBoardStars[i];
				Vector2 anchor = this._scoreBoardStarsPositions[i];
				this.AnchorControl(frame, anchor.X, anchor.Y);
				// Each star pulses at its own hashed speed (0.3 for i = 0) with a size factor from
				// 0.5 to 1.0. It is anchored both before and after resizing so it stays centred on
				// its anchor.
				float speed = (i * 732119 + 18385) % 101 / 10.0f;
				frame.AdjustSizeByImage((float)Math.Sin(this._totalTime.TotalSeconds * speed + 100.0) / 4 + 0.75f);
				this.AnchorControl(frame, anchor.X, anchor.Y);
			}			
		}

		protected void RootStageI01m_MouseDragBegin(object sender, MouseDragEventArgs e)
		{
			// Only scoreboard buttons still tagged "CollectedItem" can be dragged, and only during
			// the Scoreboard state.
			e.Cancel = (this._gameState != GameState.Scoreboard || e.Control.Tag != "CollectedItem");
		    if(!e.Cancel)
			    Audio.Play("210_carte");
		}
		
		protected void RootStageI01m_MouseDragEnd(object sender, MouseDragEventArgs e)
		{
			if(!e.Control.Tag.Equals("CollectedItem"))
				return;
			
			Audio.Play("21131_inserimentoNumero");
			e.Action = MouseDropAction.Nothing;
			
			Vector2 point = GetAnchorFromControl(e.Control);
			
			// A drop on any destination zone consumes the item. Its tag is cleared and it leaves
			// _collectedItems and the UI, which brings the Scoreboard state closer to its
			// empty-list exit.
			foreach(RectangleF zone in this._endBonusItemDestination)
			{
				if(zone.Contains(point))
				{
					e.Control.IsVisible = false;
					e.Control.Tag = "";
					this._collectedItems.Remove((ButtonFrame)e.Control);
					this.UI.Controls.Remove(e.Control);
					
					Particles.Spawn("Collected" + e.Control.ID, this._spawnEffect, 
						GameUI.ToAbsolute(e.Control.Rectangle.Center), Vector2.Zero, 0.0f,
					    LayerDepth.GetAdjacentZ(e.Control.RenderDepth, AdjacentDepth.Back),
					    ParticlePosition.Aligned);					
					
					this._scoreLabel0.Text = this._collectedItems.Count.ToString();
					this._scoreLabel0.AdjustSizeByImage();
					this.AnchorControl(this._scoreLabel0, -166, -242);
					
					// Each star starts from the drop point 0.15 s after the previous one and flies
					// to the total counter. Each arrival adds one to
					// Flow.Current.CollectedBonusItems, so one dropped item raises that total by
					// the number of stars.
					for(int i = 0; i < this._starsGoingInScore.Length; i++)
					{
						ImageFrame decoration = this._starsGoingInScore[i];
						this.AnchorControl(decoration, point.X, point.Y);
						
						this.Actions.AddAction(new ActionDescriptor()
						{
							Widget = decoration,							
							Criteria = ActionCriteria.Translation,
							Effect = ActionEffect.LinearVelocity,
							Destination = this._scoreLabel1Decoration.Rectangle.Center,
							Delay = 0.15f * i,
							MovementSpeed = 32.0f,
							WhenBegin = c => { c.IsVisible = true; },
							WhenCompleted = c => 
							{
								c.IsVisible = false;
							
								// We need to update the chapter counter within Flow object
								Flow.Current.CollectedBonusItems += 1;
								
								this._scoreLabel1.Text = Flow.Current.CollectedBonusItems.ToString();
								this._scoreLabel1.AdjustSizeByImage();
								this.AnchorControl(this._scoreLabel1, 280, 250);
								
								Particles.Spawn("", "StarsGoldSmall", 
							        GameUI.ToAbsolute(this._scoreLabel1Decoration.Rectangle.Center), Vector2.Zero, 0.0f,
							    	LayerDepth.GetAdjacentZ(this._scoreLabel1Decoration.RenderDepth, AdjacentDepth.Back),
							    	ParticlePosition.Aligned);
							    
							    Audio.Play("211_completato");
							}
						});
					}

					return;
				}
			}

			// A drop outside every zone sends the button back to its place.
			e.Action = MouseDropAction.Reposition;
		}
				
		/// <summary>
		/// Completes the transitions that wait for a fade: MatchFadein to MatchPopup, MatchFadeout
		/// to ScoreboardFadein, ScoreboardFadein to Scoreboard (or straight to ScoreboardFadeout
		/// when nothing was caught), and ScoreboardFadeout to End.
		/// </summary>
		private void FadeFrame_FadingComplete(object sender, EventArgs e)
		{
			if(this._gameState == GameState.MatchFadein)
				this.SetState(GameState.MatchPopup);
			else if(this._gameState == GameState.MatchFadeout)
				this.SetState(GameState.ScoreboardFadein);
			else if(this._gameState == GameState.ScoreboardFadein)
			{
				if(this._collectedItems.Count == 0)
					this.SetState(GameState.ScoreboardFadeout);
				else
					this.SetState(GameState.Scoreboard);
			}
			else if (this._gameState == GameState.ScoreboardFadeout)
				this.SetState(GameState.End);
		}
	}
}
