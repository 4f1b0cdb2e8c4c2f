/*
 * Builds the app's main menu screen. It registers particle, UI and audio components and the order
 * they run in the input, update and draw passes, defines rules that decide which buttons appear,
 * and lays out images and buttons whose clicks ask the director to change chapter, show the about
 * page or a review, or open the store view as an overlay. Prepare seeds three bubble particles,
 * Resume and Suspend start and stop the menu music, and Update animates a pulsing title and a star
 * that pops up at random spots. LoadControls reads rules defined in Initialize, so those
 * definitions have to exist before controls load.
 */
using System;
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Input;
using GalveVel.Core.Logic;
using GalveVel.Core.Render;
using GalveVel.Core.Social;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids;
using GalveVel.Kids.Logic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace GalveVel.Kids.View
{	
	public class MainView : GameView
	{
		private PushingButton	_playButton;
		
		private ImageFrame		_titleImage;
		private ImageFrame		_puzzleImage;

		private XTexture2D		_starTexture;
		private float			_starScale;
		private Vector2			_starPosition;
		/// <summary>
		/// Starts at zero, so the first Update with positive elapsed time already picks a star.
		/// </summary>
		private float			_starPopupCountdown;
		private float			_starAge;

		private CanvasPanel	_canvasPanel;

		public MainView(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{						
			// UserInterface is the only component called during input handling, while in Update
			// and Draw the particle system is called before the UI and audio.
			this.Components
				.Register<ParticleSystem>()
					.Configure<ParticleSystem>()
						.Set(x =>
						{
							x.Mode = ParticleSystemMode.ScreenCoordinates;
						})
						.Set(x =>
						{
							x.Speed = 1f;
						})
				.Register<UserInterface>()
				.Register<AudioSystem>()
			.InPipeline(ViewPipelineType.HandleInput)
				.Call<UserInterface>()
			.InPipeline(ViewPipelineType.Update)
				.Call<ParticleSystem>()
				.Call<UserInterface>()
				.Call<AudioSystem>()
			.InPipeline(ViewPipelineType.Draw)
				.Call<ParticleSystem>()
				.Call<UserInterface>()
				.Call<AudioSystem>();

			// AllowForParents and AllowCarousel both pass whenever the market owner is anything
			// other than "Finger"; RemoveAds passes when the game reports advertising enabled for
			// "Puzzle_NoAds".
			this.Ruler
				.Define("AllowForParents")
					.Check(() => GalveVel.Core.GameContext.Current.MarketOwner != "Finger")
				.Define("AllowCarousel")
					.Check(() => GalveVel.Core.GameContext.Current.MarketOwner != "Finger")
				.Define("RemoveAds")
					.Check(() => (this.Director.Game as BaseKidsGame).IsAdvertisingEnabled("Puzzle_NoAds"))
				.SoBeIt();

			base.Initialize(controllingPlayer, settings);
		}
		
		public override void Prepare()
		{
			float w = GameUI.ReferenceWidth;
			float h = GameUI.ReferenceHeight;

			// Positions are fractions of the reference size turned into screen coordinates, e.g.
			// the first bubble sits at 30% of the width and 40% of the height.
			this.Particles
				.SpawnParticle("Bubble4", GameUI.ToAbsolute(new Vector2(w * 0.3f, h * 0.4f)), 0f, 0.1f);
			this.Particles
				.SpawnParticle("Bubble0", GameUI.ToAbsolute(new Vector2(w * 0.75f, h * 0.35f)), 0f, 0.1f);
			this.Particles
				.SpawnParticle("Bubble2", GameUI.ToAbsolute(new Vector2(w * 0.55f, h * 0.75f)), 0f, 0.1f);

			base.Prepare();
		}
		
		public override void LoadControls()
		{
			_puzzleImage = new ImageFrame();
			_puzzleImage.ID = "PuzzleImage";
			_puzzleImage.Image = "image_background";
			_puzzleImage.AdjustSizeByImage(1.12f);
			// A negative half-width offset from CenterTop centers the image horizontally; a
			// 600-wide image is moved 300 left of center and 50 down.
			_puzzleImage.Move(GameUI.Location(ViewLocation.CenterTop, -(_puzzleImage.Width  / 2), 50f));
			this.UI.Controls.Add(_puzzleImage);

			_titleImage = new ImageFrame();
			_titleImage.ID = "TitleImage";
			_titleImage.Image = "image_appTitle";
			_titleImage.AdjustSizeByImage(1f);
			_titleImage.Move(GameUI.Location(ViewLocation.CenterTop, -(_titleImage.Width / 2), 130));			
			this.UI.Controls.Add(_titleImage);
							
			_playButton = new PushingButton();
			_playButton.ID = "PlayButton";
			_playButton.Image = "image_puzzle";
			_playButton.ClickSound = "click2";
			_playButton.AdjustSizeByImage(1.10f);			
			_playButton.Move(GameUI.Location(ViewLocation.CenterMiddle, -(_playButton.Width / 2), 10));
			_playButton.Click += PlayButton_Click;
			this.UI.Controls.Add(_playButton);
			
			_canvasPanel = new CanvasPanel();
			_canvasPanel.ID = "CanvasPanel";
			_canvasPanel.Render += CanvasPanel_Render;
			this.UI.Controls.Add(_canvasPanel);

			var aboutButton = new PushingButton();
			aboutButton.ID = "AboutButton";
			aboutButton.Image = "image_forParents";
			aboutButton.ClickSound = "click1";
			aboutButton.AdjustSizeByImage(0.65f);
			aboutButton.Move(16f, 8f);
			aboutButton.Click += AboutButton_Click;
			// Visibility is fixed once at load from the rule, so a rule that changes later does
			// not update it.
			aboutButton.IsVisible = this.Ruler.Check("AllowForParents");
			this.UI.Controls.Add(aboutButton);

			var storeButton = new RingButton();
			storeButton.ID = "StoreButton";
			storeButton.Image = "button_store";
			storeButton.ClickSound = "click1";
			storeButton.AdjustSizeByImage(1.3f);
			// Places the button 20 units in from the left and bottom edges of the reference area.
			storeButton.Move(new Vector2(20f, GameUI.ReferenceHeight - storeButton.Height - 20f));
			storeButton.Trembling += StoreButton_Trembling;
			storeButton.Click += StoreButton_Click;
			storeButton.IsVisible = this.Ruler.Check("AllowCarousel");
			this.UI.Controls.Add(storeButton);

			var noAdsButton = new RingButton();
			noAdsButton.ID = "NoAdsButton";
			noAdsButton.Image = "menuIAP_noAdsBlue";
			noAdsButton.AdjustSizeByImage(0.8f);
			noAdsButton.ClickSound = "click1";
			// Offsets by the button's own size plus 8 so it sits 8 units in from the bottom-right
			// corner.
			noAdsButton.Move(GameUI.Location(ViewLocation.RightBottom, -(noAdsButton.Width+8), -(noAdsButton.Height+8)));
			noAdsButton.Trembling += NoAdsButton_Trembling;
			noAdsButton.Click += NoAdsButton_Click;
			noAdsButton.IsVisible = this.Ruler.Check("RemoveAds");
			this.UI.Controls.Add(noAdsButton);

			base.LoadControls();
		}

		public override void HandleInput(InputController input)
		{
			if(input.IsExitGame(_controllingPlayer))
				GameContext.Current.Game.Exit();

			base.HandleInput(input);
		}

		public override void Resume()
		{
			// Restores full music volume on every resume before the theme starts.
			if(this.Audio.MusicMasterVolume != 1f)
				this.Audio.MusicMasterVolume = 1f;
			this.Audio.PlayMusic("main_theme_piano");
			base.Resume();
		}

		public override void Suspend()
		{
			this.Audio.StopAllSoundsAndMusic();
			base.Suspend();
		}
		
		public override void Update(Microsoft.Xna.Framework.GameTime gameTime)
		{
			var totalTime = (float)gameTime.TotalGameTime.TotalSeconds;
			var elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
			
			// Scale swings between 0.89 and 1.01 with a period of about 6.28 seconds.
			_titleImage.AdjustSizeByImage(0.95f + (float)Math.Sin(totalTime) * 0.06f);
			// The width changes every frame, so the title is recentered each time and nudged 5
			// units left; its top is left as set at load.
			_titleImage.Left = GameUI.Location(ViewLocation.CenterTop, -(_titleImage.Width/2), 0).X - 5f;

			_starAge += elapsedTime;
			_starPopupCountdown -= elapsedTime;
			if(_starPopupCountdown < 0)
			{
				// A new star gets a random texture, a fresh age and a 1.8 to 3 second wait until
				// the next one; X is converted to absolute coordinates, Y is used as given.
				_starTexture = GameContext.Current.Resources.GetXTexture("image_effetto" + Randomizer.RandomInt(1, 2));
				_starAge = 0;
				_starPopupCountdown = Randomizer.RandomFloat(1.8f, 3f);
				_starPosition.X = GameUI.ToAbsolute(Randomizer.RandomFloat(200f, 1100f));
				_starPosition.Y = Randomizer.RandomFloat(100f, 250f);
			}
			// Sine of three times the age grows from 0 to 1 at about 0.52 s and back to 0 at about
			// 1.05 s, after which the scale stays 0 until the next popup.
			_starScale = _starAge < MathHelper.Pi / 3f ? (float)Math.Sin(_starAge * 3f) : 0f;

			base.Update(gameTime);            
		}

		/// <summary>
		/// Another way to center a control to the specified one.
		/// </summary>
		private void CenterControls(GameControl center, GameControl toCenter)
		{
			// Aligns the two centers; for a center of (400, 300) and a 100 by 50 control, Left
			// becomes 350 and Top 275.
			var p = center.Rectangle.Center;
			toCenter.Left = p.X - toCenter.Width / 2;
			toCenter.Top = p.Y - toCenter.Height / 2;
		}

		private void NoAdsButton_Click(object sender, EventArgs e)
		{			
			// Opens the store as a topmost view at index 1.3 that accepts only taps, over a 75%
			// black background.
			ViewLoader.LoadView(this.Director, new StoreView(this.Director), new ViewSettings
			{
				Name = "StoreView",
				ViewType = ViewType.Generic,
 				Index = 1.3f,
				EnabledGestures = GestureType.Tap,
				BackgroundColor = Color.Black * 0.75f,
				IsTopMost = true
			});
		}

		private void NoAdsButton_Trembling(object sender, EventArgs e)
		{
			var control = sender as Button;
			// Two color bursts are spawned behind the UI at the button's center, with a bonus
			// sound.
			this.Particles.SpawnParticle("ColorShot0", GameUI.ToAbsolute(control.Rectangle.Center), 0f, 0f, ParticlePosition.Back);
			this.Particles.SpawnParticle("ColorShot1", GameUI.ToAbsolute(control.Rectangle.Center), 0f, 0f, ParticlePosition.Back);
			this.Audio.PlaySound("bonusSound");
		}
		
		private void PlayButton_Click(object sender, EventArgs e)
		{
			this.QueryAction(DirectorAction.ChangeChapter);
		}

		private void CanvasPanel_Render(object sender, CanvasRenderEventArgs e)
		{
			
		}
		
		private void AboutButton_Click(object sender, EventArgs e)
		{
			// ShowAbout is queued only when the parental check reports success; a failed check
			// does nothing.
			ParentalGuard.VerifyUser(verified => 
			{
				if(verified)
				{
					this.QueryAction(DirectorAction.ShowAbout);
				}
			});	
		}

		private void StoreButton_Click(object sender, EventArgs e)
		{			
			this.QueryAction(DirectorAction.ShowReview);
		}

		private void StoreButton_Trembling(object sender, EventArgs e)
		{
			var control = sender as Button;
			// Same burst-and-sound effect as the no-ads button, centered on the store button.
			this.Particles.SpawnParticle("ColorShot0", GameUI.ToAbsolute(control.Rectangle.Center), 0f, 0f, ParticlePosition.Back);
			this.Particles.SpawnParticle("ColorShot1", GameUI.ToAbsolute(control.Rectangle.Center), 0f, 0f, ParticlePosition.Back);
			this.Audio.PlaySound("bonusSound");
		}
	}
}
