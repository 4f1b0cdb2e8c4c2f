/*
 * Sets up and runs the kids game by storing shared services in GameContext.Current and turning
 * GameDirector events into views. Initialize registers the content manager, a resource library, a
 * dictionary with nine cultures, the player and the director, then binds the director's events to
 * the handlers below before calling the base class. LoadContent queues shared atlases on the
 * primary thread context, and a sound bank and music on the secondary one, all under one common
 * key; UnloadContent releases that common content. Most handlers build a view plus its
 * ViewSettings and pass both to ViewLoader.LoadView, sometimes after setting the static loader
 * appearance first. LoadGameState loads the book episode, hooks the player's level-change events
 * and, in in-app purchase mode, registers store features.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Localization;
using GalveVel.Core.Logic;
using GalveVel.Core.Store;
using GalveVel.Core.UI;
using GalveVel.Core.View;

using GalveVel.Kids.Localization;
using GalveVel.Kids.Logic;
using GalveVel.Kids.View;
using GalveVel.Kids.Store;
using GalveVel.Kids.Services;

namespace GalveVel.Kids
{
    public class KidsGame : BaseKidsGame
    {
        /// <summary>
        /// Set in Initialize and also published through GameContext; every handler below loads its
        /// views into this director, so it must exist before any director event fires.
        /// </summary>
        protected GameDirector _gameDirector;

        public KidsGame()
            : base()
        {
        }

        protected override void Initialize()
        {
            var contentManager = this.Content;
            // RootDirectory must be set before anything is loaded through this manager, because
            // every asset path used below is relative to it.
            contentManager.RootDirectory = "Content";
            GameContext.Current.SetContentManager(contentManager);

            var res = new ResourceLibrary(contentManager);
            GameContext.Current.SetResourceLibrary(res);

            // Init game localization
            var dic = new GameDictionary();
            // Each culture is built with the dictionary it joins; the culture in use is read later
            // through Dictionary.ThreadCulture when PlayLevel picks a per-culture view type.
            dic.LoadCulture(new LocalizationDE(dic));
            dic.LoadCulture(new LocalizationEN(dic));
            dic.LoadCulture(new LocalizationES(dic));
            dic.LoadCulture(new LocalizationFR(dic));
            dic.LoadCulture(new LocalizationIT(dic));
            dic.LoadCulture(new LocalizationPT(dic));
            dic.LoadCulture(new LocalizationRU(dic));
            dic.LoadCulture(new LocalizationZH(dic));
            dic.LoadCulture(new LocalizationJA(dic));
            GameContext.Current.SetGameDictionary(dic);

            // Init player management
            var player = new Player();
            GameContext.Current.SetPlayer(player);

            // Init game director
            _gameDirector = new GameDirector(this);
            _gameDirector.TraceViews = false;
            // Each director event is bound to one handler here; LoadGameState is the only one that
            // takes GameStateHandleEventArgs, ChangeView takes GameViewChangeEventArgs and the
            // rest take GameViewAddEventArgs.
            _gameDirector.ChangeView += GameDirector_ChangeView;
            _gameDirector.BackToHome += GameDirector_BackToHome;
            _gameDirector.ChangeChapter += GameDirector_ChangeChapter;
			_gameDirector.ShowCinematic += GameDirector_ShowCinematic;
            _gameDirector.PlayLevel += GameDirector_PlayLevel;
            _gameDirector.Pause += GameDirector_Pause;
			_gameDirector.ShowHint += GameDirector_ShowHint;
            _gameDirector.EndLevel += GameDirector_EndLevel;
            _gameDirector.Quit += GameDirector_Quit;
            _gameDirector.ShowLoading += GameDirector_ShowLoading;
			_gameDirector.ShowAbout += GameDirector_ShowAbout;
			_gameDirector.ShowReview+= GameDirector_ShowReview;
            _gameDirector.LoadGameState += GameDirector_LoadGameState;
            // The director is registered last among the services; base.Initialize, called right
            // after, makes XNA/MonoGame run LoadContent, which relies on the GameContext entries
            // set above.
            GameContext.Current.SetGameDirector(_gameDirector);

            // Initialize next stuff
            base.Initialize();
        }

        protected override void LoadContent()
        {
            // Both tasks go into one loader and use the same "@CommonContext" key: the three
            // atlases load on the primary thread context, the sound bank and the three music
            // tracks on the secondary one.
            GameContext.Current.LoadCommonContent
            (
                AsyncLoader.CreateLoader().AddLoadTask
                (
                    ThreadContext.Primary, (resources) =>
                    {
                        resources.LoadAtlas("@CommonContext", "Base/BaseAtlas");
                        resources.LoadAtlas("@CommonContext", "Effects/EffectsAtlas");
                        resources.LoadAtlas("@CommonContext", "Book/Puzzle/GUI/GuiAtlas");
                    }
                ).AddLoadTask
                (
                    ThreadContext.Secondary, (resources) =>
                    {
                        resources.LoadBank("@CommonContext", "Sounds/Common/CommonBank");

                        resources.LoadMusic("@CommonContext", "Musics/main_theme");
                        resources.LoadMusic("@CommonContext", "Musics/main_theme_circus");
                        resources.LoadMusic("@CommonContext", "Musics/main_theme_piano");
                    }
                )
            );

            // Initialize next stuff
            base.LoadContent();
        }

        protected override void UnloadContent()
        {
            // Releases the common content from LoadContent before the base class unloads its own.
            GameContext.Current.ReleaseCommonContent();

            base.UnloadContent();
        }

        void GameDirector_ChangeView(object sender, GameViewChangeEventArgs e)
        {
            if(e.CurrentView is BackView)
            {
                // If the current view is a back view do not load other views!
                return;
            }

            // Load views needed to game start
            if (e.CurrentView.Index < 2)
            {
                // If not already loaded at game start, load background view (i.e. the view that manage the background image)
                if (!_gameDirector.IsViewLoaded("BackgroundView") && e.CurrentView.Name != "BackgroundView")
                {
                    // Example: when MainView (Index 1) becomes current, BackgroundView is loaded
                    // here if it is not loaded yet, and MainView is skipped because it is the
                    // current view; when a PlayView (Index 2) becomes current, neither view is
                    // loaded.
                    ViewLoader.LoadView
                    (
                        _gameDirector,
                        new BackView(_gameDirector),
                        new ViewSettings()
                        {
                            Name = "BackgroundView",
                            ViewType = ViewType.Background,
                            Index = 0,
                            BackgroundImage = "Book/Puzzle/Backgrounds/mainscreen",
                            BackgroundColor = Color.White,
                            BackgroundFormat = BackgroundFormat.FitToViewport,
                            IsTopMost = false
                        }
                    );
                }

                // The name check keeps MainView from loading a second copy of itself when it is
                // the view that just became current.
                if (!_gameDirector.IsViewLoaded("MainView") && e.CurrentView.Name != "MainView")
                {
                    ViewLoader.LoadView
                    (
                        _gameDirector,
                        new MainView(_gameDirector),
                        new ViewSettings()
                        {
                            Name = "MainView",
                            ViewType = ViewType.Home,
                            Index = 1,
                            TransitionIn = ViewTransition.FadeIn,
                            TransitionInTime = TimeSpan.FromSeconds(0.3f),
                            TransitionOut = ViewTransition.FadeOut,
                            TransitionOutTime = TimeSpan.FromSeconds(0.3f),
                            EnabledGestures = GestureType.Tap,
                            IsTopMost = true
                        }
                    );
                }
            }
        }

        void GameDirector_BackToHome(object sender, GameViewAddEventArgs e)
        {
            // Uses the same MainView settings as the startup load in ChangeView, so keep the two
            // in step when editing either one.
            ViewLoader.LoadView
            (
                _gameDirector,
                new MainView(_gameDirector),
                new ViewSettings()
                {
                    Name = "MainView",
                    ViewType = ViewType.Home,
                    Index = 1,
                    TransitionIn = ViewTransition.FadeIn,
                    TransitionInTime = TimeSpan.FromSeconds(0.3f),
                    TransitionOut = ViewTransition.FadeOut,
                    TransitionOutTime = TimeSpan.FromSeconds(0.3f),
                    EnabledGestures = GestureType.Tap,
                    IsTopMost = true
                }
            );
        }

        private void GameDirector_ChangeChapter(object sender, GameViewAddEventArgs e)
        {
			// Index 1.1 places the chapter view between MainView (1) and PlayView (2) in the
			// numbering used here.
			ViewLoader.LoadView
			(
				_gameDirector,
				new SectionView(_gameDirector),
				new ViewSettings()
				{
					Name = "SectionView",
					Index = 1.1f,
					TransitionIn = ViewTransition.FadeIn,
					TransitionInTime = TimeSpan.FromSeconds(0.3f),
					TransitionOut = ViewTransition.FadeOut,
					TransitionOutTime = TimeSpan.FromSeconds(0.3f),
					EnabledGestures = GestureType.Tap,
					IsTopMost = true
				}
			);
        }

		private void GameDirector_ShowCinematic(object sender, GameViewAddEventArgs e)
		{
			// Shares Index 2.1 with PauseView.
			ViewLoader.LoadView
			(
				_gameDirector,
				new VideoView(_gameDirector, null, false),
				new ViewSettings()
				{
					Name = "VideoView",
					Index = 2.1f,
					EnabledGestures = GestureType.Tap,
					IsTopMost = true
				}
			);
		}

        void GameDirector_PlayLevel(object sender, GameViewAddEventArgs e)
        {
            // The same key check decides in EndLevel whether the ad view is shown at the end of a
            // level.
            if (IsAdvertisingEnabled("Puzzle_NoAds"))
            {
                AdsManager.CreateAd(NativeUI.Activity);
            }

            // The as-cast needs GameContext to hold the Player set in Initialize; any other type
            // gives null, which fails on the next line.
            var player = (GameContext.Current.Player as Player);
			var chapter = player.CurrentChapter;
            var stage = player.CurrentLevel;

            PlayView playingView = null;
                
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            // Single throws unless exactly one loaded assembly has a full name containing the
            // given text.
            var viewAssembly = assemblies.Single(a => a.FullName.Contains("ZalnoNex.Core"));
            // The culture-specific type is tried before the plain one: a stage named Level3 whose
            // ThreadCulture formats as fr looks up GalveVel.Kids.View.Level3_fr first, then
            // GalveVel.Kids.View.Level3.
            var viewTypes = new Type[]
            {
                viewAssembly.GetType(String.Format("GalveVel.Kids.View.{0}_{1}", stage.Name, GameContext.Current.Dictionary.ThreadCulture)),
                viewAssembly.GetType(String.Format("GalveVel.Kids.View.{0}", stage.Name)),
            };
            
            // First takes the first type that was found and throws if both lookups returned null;
            // the type must have a constructor that takes the director, and navigation buttons are
            // hidden in in-app purchase mode.
            playingView = (PlayView)Activator.CreateInstance(viewTypes.First(t => t != null), _gameDirector);
            playingView.HasNavigationButtons = !IsInAppPurchaseMode;

            // These are static loader settings, so they stay in effect for later loads that do not
            // reset them; ShowReview, for example, overrides only some of them.
            ViewLoader.BackgroundColor = Color.Black;
            ViewLoader.LoaderImage = "image_girandola";
			ViewLoader.LoaderScale = 0.5f;
            ViewLoader.LoadingText = null;
            ViewLoader.Font = "floraless0";
            ViewLoader.FontScale = 1f;
            ViewLoader.FontColor =Color.White;

            // Fades last zero seconds and gestures are off, unlike the menu views with their 0.3
            // second fades and tap enabled.
            ViewLoader.LoadView
            (
                _gameDirector,
                playingView,
                new ViewSettings()
                {
                    Name = "PlayView",
                    ViewType = ViewType.Play,
                    Index = 2,
					TransitionIn = ViewTransition.FadeIn,
					TransitionInTime = TimeSpan.FromSeconds(0.0f),
					TransitionOut = ViewTransition.FadeOut,
					TransitionOutTime = TimeSpan.FromSeconds(0.0f),
                    EnabledGestures = GestureType.None,
                    IsTopMost = false,
                    IsSlowLoading = true
                }
            );
        }

        void GameDirector_Pause(object sender, GameViewAddEventArgs e)
        {
            // Multiplying Color.Black by 0.65 scales every component, alpha included, which gives
            // a 65% opaque black backdrop; HintView uses the same tint.
            ViewLoader.LoadView
            (
                _gameDirector,
                new PauseView(_gameDirector),
                new ViewSettings()
                {
                    Name = "PauseView",
                    Index = 2.1f,
                    EnabledGestures = GestureType.Tap,
                    BackgroundColor = Color.Black * 0.65f,
                    IsTopMost = true
                }
            );
        }

		void GameDirector_ShowHint(object sender, GameViewAddEventArgs e)
		{
			ViewLoader.LoadView
			(
				_gameDirector,
				new HintView(_gameDirector),
				new ViewSettings()
				{
					Name = "HintView",
					Index = 2.2f,
					EnabledGestures = GestureType.Tap,
					BackgroundColor = Color.Black * 0.65f,
					IsTopMost = true
				}
			);
		}

        void GameDirector_EndLevel(object sender, GameViewAddEventArgs e)
        {
            // With ads enabled the AdsView is shown and the level is not advanced here; otherwise
            // the player is moved to the next level at once.
            if (IsAdvertisingEnabled("Puzzle_NoAds"))
            {
                ViewLoader.LoadView
                (
                    _gameDirector,
                    new AdsView(_gameDirector, true),
                    new ViewSettings()
                    {
                        Name = "AdsView",
                        Index = 3,
                        EnabledGestures = GestureType.Tap,
                        IsTopMost = true
                    }
                );
            }
            else
            {
                var player = (GameContext.Current.Player as Player);
                player.GoToNextLevel();
            }
        }

        void GameDirector_Quit(object sender, GameViewAddEventArgs e)
        {
            this.Exit();
        }

        private void GameDirector_ShowLoading(object sender, GameViewAddEventArgs e)
        {
            // The load-screen image comes from configuration and is set on the static loader
            // before LoadingView loads; Index 98 is the highest index used in this class.
            ViewLoader.BackgroundImage = GameContext.Current.Configuration.Paths.LoadScreenImage;

            ViewLoader.LoadView
            (
                _gameDirector,
                new LoadingView(_gameDirector),
                new ViewSettings()
                {
                    Name = "LoadingView",
                    ViewType = ViewType.LoadingView,
                    Index = 98,
                    IsTopMost = true,
                    IsSlowLoading = true
                }
            );
        }

		void GameDirector_ShowAbout(object sender, GameViewAddEventArgs e)
        {
			// ParentsView is registered under the name WebView, and name-based lookups such as
			// IsViewLoaded go by that name, not by the class.
			ViewLoader.LoadView
			(
				_gameDirector,
				new ParentsView(_gameDirector),
				new ViewSettings()
				{
					BackgroundImage = "Parental/Backgrounds/parentsCorner",
					BackgroundColor = Color.White,
					BackgroundFormat = BackgroundFormat.Default,
					Name = "WebView",
					ViewType = ViewType.Generic,
					Index = 1.1f,
					IsTopMost = true
				}
			);
        }

		void GameDirector_ShowReview(object sender, GameViewAddEventArgs e)
		{
			// Only these loader fields are set here; BackgroundColor, Font, FontScale and
			// FontColor keep the values PlayLevel last set.
			ViewLoader.LoaderImage = "image_girandola";
			ViewLoader.LoaderScale = 0.35f;
			ViewLoader.LoaderSpeed = 32;
			ViewLoader.LoadingText = null;
			ViewLoader.StopMusic = false;

			ViewLoader.LoadView
			(
				_gameDirector,
				 new CarouselView(_gameDirector),
				new ViewSettings()
				{
					Name = "CarouselView",
					ViewType = ViewType.Generic,
					Index = 1.2f,
					IsTopMost = true,
					IsSlowLoading = true
				}
			);
		}

		void GameDirector_LoadGameState(object sender, GameStateHandleEventArgs e)
		{
	        // Link our "story book" to the game
            var book = GameContext.Current.Diary;
            var fileName = "Book/Puzzle/Book";
            // The story episode is loaded from this content path into the Diary before the
            // player's level events are hooked.
            book.LoadEpisode(fileName);
            
            // Init player management
            var player = (GameContext.Current.Player as Player);
            // These handlers can stop a level change by setting Cancel on the event args.
            player.GoingToPreviousLevel += Player_GoingToPreviousLevel;
            player.GoingToNextLevel += Player_GoingToNextLevel;

			// Configure store
			if (IsInAppPurchaseMode)
			{
				var store = GameContext.Current.Store;

				// Payments are allowed before any feature is registered; only features whose
				// ProductID contains the given text are registered, and their quantities,
				// dependencies and availability are passed through unchanged.
				store.AllowPayments();

				var noAdFeatures = AppFeatures.AllFeatures.Where(f => f.ProductID.Contains("ZalnoNex.PuzzleFree.noads"));
				foreach (var f in noAdFeatures)
				{
					store.RegisterFeature
					(
						f.FeatureID,
						f.ProductID,
						f.Quantity,
						f.MaxQuantity,
						f.Dependencies,
						f.IsAvailable
					);
				}
			}
		}

        void Player_GoingToPreviousLevel(object sender, ChangeLevelEventArgs e)
        {
            var player = GameContext.Current.Player as Player;

			var canStillPlay = true;
            if (!canStillPlay)
            {
                e.Cancel = true;
                _gameDirector.ActiveView.Exit(DirectorAction.ShowReview, true, true);
            }
        }

        void Player_GoingToNextLevel(object sender, ChangeLevelEventArgs e)
        {
            var player = GameContext.Current.Player as Player;

			var canStillPlay = true;
            // The condition holds only on the last level of the last chapter, for example level 10
            // of 10 in chapter 3 of 3: the move is cancelled and the active view exits toward the
            // review action. At any other level the change goes ahead.
            var canStillPlayCondition = !canStillPlay || (player.CurrentChapter == player.Chapters.Last() && player.CurrentLevel == player.CurrentChapter.Levels.Last());
            if (canStillPlayCondition)
            {
                e.Cancel = canStillPlayCondition;
                _gameDirector.ActiveView.Exit(DirectorAction.ShowReview, true, true);
            }
        }
    }
}
