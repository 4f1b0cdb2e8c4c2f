/*
 * Builds a level-selection screen of two swipeable pages, each pairing a large preview button with
 * a carousel of level buttons drawn from fixed diary chapters. LoadControls creates the controls,
 * adds each one to the view's UI and groups each page's controls in a binder. The arrow buttons
 * move the binder between pages, and moving left past the first page exits the view. Clicking a
 * preview or a carousel item resolves a Level, records it as the player's current chapter and
 * level, and exits with a play-level action. A carousel item with no Level attached opens a store
 * overlay instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using GalveVel.Core;
using GalveVel.Core.Logic;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using Player = GalveVel.Kids.Logic.Player;

namespace GalveVel
{
	namespace Kids
	{
		namespace View
		{
			public class SectionView : GameView
			{
				#region Views

				ImageFrame _themeImage;

				SwipePanel _levelChooser;

				ImageFrame _puzzleImage;

				/// <summary>
				/// Holds the pages of controls; the arrow handlers, the ExitLeft handler and Update
				/// all act on this one instance.
				/// </summary>
				UI.Binder _binder;

				#endregion

				#region Constructors

				public SectionView(GameDirector director) : base(director) 
				{
					_binder = new UI.Binder();
				}

				#endregion

				#region Methods

				/// <summary>
				/// Registers the particle, UI and audio components and lists, for each pipeline,
				/// the components it calls; particles run before the UI in Update and Draw. The
				/// components are configured before base.Initialize runs.
				/// </summary>
				public override void Initialize(Microsoft.Xna.Framework.PlayerIndex? controllingPlayer, ViewSettings settings)
				{
					Components
						.Register<ParticleSystem>()
						.Configure<ParticleSystem>()
						.Set(x => { x.Mode = Core.Logic.ParticleSystemMode.ScreenCoordinates; })
						.Set(x => { x.Speed = 1f; })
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

					base.Initialize(controllingPlayer, settings);
				}

				public override void Prepare()
				{
					float w = GameUI.ReferenceWidth;
					float h = GameUI.ReferenceHeight;
					base.Prepare();
				}

				PushingButton _arrowRight;
				PushingButton _arrowLeft;
				ImageFrame _free;

				/// <summary>
				/// Shuffles the player's diary, then builds page one from chapters 0 and 1 and page
				/// two from chapters 2 to 4, so the diary needs at least five chapters.
				/// </summary>
				public override void LoadControls()
                {
					Player player = GameContext.Current.Player as Player;
					player.ShuffleDiary();

					bool isUnlocked = true;

					_arrowRight = new PushingButton();
					_arrowRight.ID = "ArrowRight";
					_arrowRight.Image = "image_arrow";
					_arrowRight.AdjustSizeByImage(0.75f);
					// Right-aligns the arrow: its left edge sits one button width in from the
					// reference width, at y 150.
					_arrowRight.Move(GameUI.ReferenceWidth - _arrowRight.Width, 150);
					_arrowRight.Click += (sender, e) =>
					{
						this._binder.MoveRight();
					};
					_arrowRight.ClickSound = "click1";
					UI.Controls.Add(_arrowRight);

					_arrowLeft = new PushingButton();
					_arrowLeft.ID = "ArrowLeft";
					_arrowLeft.Image = "image_arrow";
					_arrowLeft.FlipImage = true;
					_arrowLeft.AdjustSizeByImage(0.75f);
					_arrowLeft.Move(0, 150);
					_arrowLeft.Click += (sender, e) =>
					{
						this._binder.MoveLeft();
					};
					_arrowLeft.ClickSound = "click1";
					UI.Controls.Add(_arrowLeft);

					// Uses base.Exit so the view closes when the binder is moved left past its
					// first page.
					_binder.ExitLeft += (_sender, _e) => { base.Exit(); };

					var views = new List<GameControl>();
					var button = new ButtonFrame();
					button.ID = "Preview0";
					button.Image = isUnlocked ? "image_puzzle" : "image_preview0";
					button.AdjustSizeByImage(1.1f);
					// Centers the preview horizontally; with a reference width of 1280 and a
					// 400-wide button it lands at x 440, y 15.
					button.Move(GameUI.ReferenceWidth / 2 - button.Width / 2, 15);
					button.Click += this.ThemeImage0_Click;
					this.UI.Controls.Add(button);
					views.Add(button);

					if (!isUnlocked)
					{
						var free = new ImageFrame();
						free.ID = "ImageFree0";
						free.Image = "image_free";
						free.AdjustSizeByImage();
						free.IsVisible = !isUnlocked;
						free.Move(button.Left + 20, button.Top + 300);
						this.UI.Controls.Add(free);
						views.Add(free);
					}

					var carousel = new UI.Carousel();
					carousel.ID = "Carousel0";
					carousel.Width = 800;
					carousel.Height = 400;
					// Offsets by half the size from the center-bottom anchor, so an 800 by 400
					// carousel shifts by (-400, -200).
					carousel.Move(GameUI.Location(ViewLocation.CenterBottom, -carousel.Width / 2, -carousel.Height / 2));
					carousel.ItemClicked += this.Carousel_ItemClicked;
					carousel.Scale = 1.3f;

					var list = new List<Level>();
					list.AddRange(GameContext.Current.Diary.Chapters[0].Levels);
					list.AddRange(GameContext.Current.Diary.Chapters[1].Levels);
					foreach (var level in list)
					{
						var item = new ButtonFrame();
						item.ID = level.Name;
						// Uses the last three characters of the level name, so "StageP0212" gives
						// "image_level_212"; a name shorter than three characters throws.
						item.Image = string.Format("image_level_{0}", level.Name.Substring(level.Name.Length - 3, 3));
						if (!isUnlocked && !level.Name.EndsWith("212"))
						{
							item.Overlay = "image_lock";
							item.OverlayScale = 1.2f;
							item.IsEnabled = false;
                        }
						else
							item.UserData = level;
						carousel.Controls.Add(item);
					}
					views.Add(carousel);
					this.UI.Controls.Add(carousel);

					// Each AddPage call adds one page, in order; the arrows step through these
					// pages.
					this._binder.AddPage(views);


					views = new List<GameControl>();
					button = new ButtonFrame();
					button.ID = "Preview1";
					button.Image = isUnlocked ? "image_puzzle" : "image_preview1";
					button.AdjustSizeByImage(1.1f);
					button.Move(GameUI.ReferenceWidth / 2 - button.Width / 2, 15);
					button.Click += this.ThemeImage1_Click;
					this.UI.Controls.Add(button);
					views.Add(button);

					if (!isUnlocked)
					{
						var free = new ImageFrame();
						free.ID = "ImageFree1";
						free.Image = "image_free";
						free.AdjustSizeByImage();
						free.IsVisible = !isUnlocked;
						free.Move(button.Left + 20, button.Top + 300);
						this.UI.Controls.Add(free);
						views.Add(free);
					}

					carousel = new UI.Carousel();
					carousel.ID = "Carousel1";
					carousel.Width = 800;
					carousel.Height = 400;
					carousel.Move(GameUI.Location(ViewLocation.CenterBottom, -carousel.Width / 2, -carousel.Height / 2));
					carousel.ItemClicked += this.Carousel_ItemClicked;
					carousel.Scale = 1.3f;

					// The list is reused; page one's items were already built, so clearing it does
					// not affect them.
					list.Clear();
					list.AddRange(GameContext.Current.Diary.Chapters[2].Levels);
					list.AddRange(GameContext.Current.Diary.Chapters[3].Levels);
					list.AddRange(GameContext.Current.Diary.Chapters[4].Levels);
					foreach (var level in list)
					{
						var item = new ButtonFrame();
						item.ID = level.Name;
						item.Image = string.Format("image_level_{0}", level.Name.Substring(level.Name.Length - 3, 3));
						if (!isUnlocked && !level.Name.EndsWith("514"))
						{
							item.Overlay = "image_lock";
							item.OverlayScale = 1.2f;
							item.IsEnabled = false;
                        }
						else
							item.UserData = level;
						carousel.Controls.Add(item);
					}
					views.Add(carousel);
					this.UI.Controls.Add(carousel);

					this._binder.AddPage(views);

					// Runs after every control has been added to UI.Controls.
					base.LoadControls();
				}

				public override void HandleInput(Core.Input.InputController input)
				{
					var p = PlayerIndex.One;
					// A menu-cancel input from any player closes the view.
					if (input.IsMenuCancel(null, out p))
					{
						base.Exit();
					}

					if (input.IsButtonPress(Core.Input.MouseButton.LeftButton))
					{
						// Each left click fires a "ColorShot1" particle at the cursor; the
						// particle system uses screen coordinates, so no conversion is needed.
						this.Particles.SpawnParticle("ColorShot1", input.CursorPosition, 0f, 0f);
					}

					base.HandleInput(input);
				}

				public override void Update(GameTime gameTime)
				{
					var totalSeconds = gameTime.TotalGameTime.TotalSeconds;
					var deltaTime = gameTime.ElapsedGameTime.TotalSeconds;

					// Advances the binder every frame so page changes started by the arrows
					// progress.
					_binder.Update(gameTime);

					base.Update(gameTime);
				}


				#endregion

				/// <summary>
				/// Searches chapters in order and plays the first match; SingleOrDefault throws if
				/// one chapter holds two levels with that name, and an unknown name does nothing.
				/// </summary>
				private void PlayLevel(string levelName)
				{
					foreach (var chapter in GameContext.Current.Diary.Chapters)
					{
						var level = chapter.Levels.SingleOrDefault(l => l.Name == levelName);
						if(level != null)
						{
							PlayLevel(level);
							break;
						}
					}
				}

				/// <summary>
				/// Matches the player's chapter by level name rather than by reference; Single
				/// throws unless exactly one chapter contains the name. The exit then hands control
				/// to the director's play-level action.
				/// </summary>
				private void PlayLevel(Level level)
				{
					if (level == null)
						return;

					Player player = GameContext.Current.Player as Player;
					player.CurrentChapter = player.Chapters.Single(c => c.Levels.Any(l => l.Name == level.Name));
					player.CurrentLevel = level;
					this.Exit(DirectorAction.PlayLevel, true, true);
				}

				/// <summary>
				/// Each theme preview starts one fixed level.
				/// </summary>
				private void ThemeImage0_Click(object sender, EventArgs e) { this.PlayLevel("StageP0212"); }

				private void ThemeImage1_Click(object sender, EventArgs e) { this.PlayLevel("StageP0514"); }

				/// <summary>
				/// Scrolls the carousel to the clicked item before acting on it.
				/// </summary>
				private void Carousel_ItemClicked(object sender, Kids.UI.CarouselEventArgs e)
				{
					UI.Carousel c = (UI.Carousel)sender;
					c.GoToControl(e.Control);

					// Items carry their Level in UserData; an item without one falls through to
					// the store.
					Level l = ((ButtonFrame)e.Control).UserData as Level;
					if (l != null)
					{
						this.PlayLevel(l);
						return;
					}

					// Opens the store as a top-most overlay at index 1.2 over a 75 percent black
					// background, accepting only taps; this view stays loaded beneath it.
					var storeView = new StoreView(base.Director);
					var storeSetting = new ViewSettings()
					{
						Name = "StoreView",
						ViewType = ViewType.Generic,
						Index = 1.2f,
						EnabledGestures = GestureType.Tap,
						BackgroundColor = Color.Black * 0.75f,
						IsTopMost = true,
						IsOverlay = true
					};
					ViewLoader.LoadView(this._gameDirector, storeView, storeSetting);
				}
			}
		}
	}
}
