using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
using GalveVel.Core.Input;
using GalveVel.Core.Render;
using GalveVel.Core.UI;

namespace GalveVel.Core.View
{
	/// <summary>
	/// Describes how a view is registered; defaults are a generic view, a transparent background
	/// and the 16x10 format.
	/// </summary>
	public class ViewSettings
	{
		public ViewSettings()
		{
			this.ViewType = ViewType.Generic;
			this.BackgroundColor = Color.Transparent;
			this.BackgroundFormat = BackgroundFormat.Format16x10;
		}

		public string Name { get; set; }
		/// <summary>
		/// SplashView and ViewLoader both register at 99 together with IsTopMost.
		/// </summary>
		public float Index { get; set; }
		public ViewType ViewType { get; set; }
		public ViewTransition TransitionIn { get; set; }
		public TimeSpan TransitionInTime { get; set; }
		public ViewTransition TransitionOut { get; set; }
		public TimeSpan TransitionOutTime { get; set; }
		public GestureType EnabledGestures { get; set; }
		public BackgroundFormat BackgroundFormat { get; set; }
		public string BackgroundImage { get; set; }
		public Color BackgroundColor { get; set; }
		public bool IsTopMost { get; set; }
		public bool IsOverlay { get; set; }
		/// <summary>
		/// When true, LoadView shows a ViewLoader and loads the view on a worker thread instead of
		/// adding it directly.
		/// </summary>
		public bool IsSlowLoading { get; set; }
	}

	public class ViewBehaviour
	{
		public bool DisableTransitionIn { get; set; }
		public bool DisableTransitionOut { get; set; }

		public ViewBehaviour()
		{
			
		}
	}

	/// <summary>
	/// Fluent builder: Define(name).Check(...).Check(...) and then either Define again or SoBeIt to
	/// store the rule.
	/// </summary>
	public class ViewRuler
	{
		Dictionary<string, ViewRule> _rules;
		string _ruleName;
		List<Func<bool>> _ruleChecks;

		public ViewRuler()
		{
			_rules = new Dictionary<string, ViewRule>();
			_ruleName = null;
			_ruleChecks = new List<Func<bool>>();
		}

		/// <summary>
		/// Saves the previous pending rule first, so chaining Define calls needs no SoBeIt between
		/// them.
		/// </summary>
		public ViewRuler Define(string name)
		{
			/*
			 * If we call this method again and a rule has been already defined in the pending state, this will be saved.
			 * NOTE: No need to call SoBeIt if you are going to define another rule.
			 */
			this.SavePendingRule();

			_ruleName = name;
			_ruleChecks.Clear();
			return this;
		}

		/// <summary>
		/// Checks made with no pending rule name are silently dropped.
		/// </summary>
		public ViewRuler Check(Func<bool> check)
		{
			if (!string.IsNullOrWhiteSpace(_ruleName))
			{
				// Collect all tge checks for the current pending rule
				_ruleChecks.Add(check);
			}

			return this;
		}

		public void SoBeIt()
		{
			/*
			 * Used for saving the last pending rule still in the pending state.
			 * NOTE: Could be omitted by changing Define method logic but it's safer to leave it.
			 */
			this.SavePendingRule();
			
			// and we free the pending state 
			_ruleName = null;
			_ruleChecks.Clear();
		}

		/// <summary>
		/// Throws on a null name, since ContainsKey does not accept a null key.
		/// </summary>
		public bool Check(string name)
		{
			if (!_rules.ContainsKey(name))
				return true; // NOTE: If a rule is not defined we take it as satisfied.

			// Otherwise we check all the conditions in the rule
			return _rules[name].Check();
		}

		/// <summary>
		/// Dictionary.Add throws if a rule with the same name was defined before.
		/// </summary>
		void SavePendingRule()
		{
			if (!string.IsNullOrWhiteSpace(_ruleName))
			{
				// Save the last pending rule
				_rules.Add(_ruleName, new ViewRule(_ruleName, _ruleChecks));
			}
		}
	}

	public class ViewRule
	{
		string _name;
		List<Func<bool>> _checks;

		public ViewRule(string name, IEnumerable<Func<bool>> checks)
		{
			_name = name;
			// Copies the checks, so clearing the ruler's pending list afterwards does not change
			// this rule.
			_checks = new List<Func<bool>>(checks);
		}

		public string Name
		{
			get { return _name; }
		}

		public Func<bool>[] Checks
		{
			get { return _checks.ToArray(); }
		}

		/// <summary>
		/// Check all the conditions associtated with this rules. 
		/// Returns true if all the checks are satisfied or it returns false otherwise.
		/// </summary>
		public bool Check()
		{
			// An empty check list counts as satisfied; evaluation stops at the first false.
			return _checks.All(c => c());
		}
	}

	/// <summary>
	/// Loading-screen view that runs the target view's LoadContent on a worker thread, then hands
	/// over to it.
	/// </summary>
	public class ViewLoader : GameView
	{
		class BackgroundSettings
		{
			public Color Color { get; set; }
			public string Image { get; set; }
		}

		class LoaderSettings
		{
			public string Image { get; set; }
			public float Scale { get; set; }
			public float Speed { get; set; }
			public float Angle { get; set; }
		}

		class MessageSettings
		{
			public string Text { get; set; }
			public string Font { get; set; }
			public float FontScale { get; set; }
			public Color FontColor { get; set; }
		}

		class BehaviourSettings
		{
			public bool StopMusic { get; set; }
		}

		readonly bool _slowLoading;
		readonly GameView _currentView;
		readonly GameView _viewToLoad;
		readonly ViewSettings _viewToLoadSettings;

		#region Runtime Variables

		bool _readyToLoad;
		bool _viewLoaded;
		/// <summary>
		/// Gives one extra frame after loading, with the new view un-suppressed, before the loader
		/// exits.
		/// </summary>
		bool _skipOneFrame = true;

		#endregion

		#region Transition Variables

		Color _backgroundColor;
		string _backgroundImage;

		string _loaderImage;
		float _loaderScale;
		float _loaderSpeed;
		float _loaderAngle;

		string _loadingText;
		string _fontName;
		float _fontScale;
		Color _fontColor;

		bool _stopMusic;

		#endregion

		System.Threading.Thread _backgroundWorker;
		System.Threading.ManualResetEvent _backgroundSignal;
		System.Threading.ManualResetEvent _initializationSignal;

		/// <summary>
		/// Static settings are copied into each new loader, then reset to defaults after every
		/// LoadView call.
		/// </summary>
		public static Color BackgroundColor { get; set; }
		public static string BackgroundImage { get; set; }
		public static string LoaderImage { get; set; }
		public static float LoaderScale { get; set; }
		public static float LoaderSpeed { get; set; }
		public static string LoadingText { get; set; }
		public static string Font { get; set; }
		public static float FontScale { get; set; }
		public static Color FontColor { get; set; }
		public static bool StopMusic { get; set; }

		static ViewLoader()
		{
			ViewLoader.ResetLoaderDefaults();
		}

		/// <summary>
		/// Callers set the static loader properties just before calling this, because they are
		/// reset at the end.
		/// </summary>
		public static void LoadView(GameDirector director, GameView view, ViewSettings settings)
		{
			// IMPORTANT: We check if the view is already loaded before to performe input blocking and scene loading.
			// This guarantees minor side effects when you turn off the device.
			if (director.IsViewLoaded(settings.Name))
				return;

			// Once we've detrmined view is not already loaded we can block the input.
			// If it is a normal load we toggle the input around the view adding.
			// In case of a slow loading we want to wait for the scene to be loaded.
			if (!settings.IsSlowLoading)
			{
				// Input toggling is paired around AddView, so each call must be matched by the
				// following one.
				GameContext.Current.ToggleInput();

				// If already existing view is overlayable we suppress its transitions 
				if (director.ActiveView != null && settings.IsOverlay)
					director.ActiveView.SupressTransitions = true;

				director.AddView(view, null, settings);

				GameContext.Current.ToggleInput();
			}
			else
			{
				// IMPORTANT: We always create loadable view settings according to user-defined values.
				var background = new BackgroundSettings()
				{
					Color = ViewLoader.BackgroundColor,
					Image = ViewLoader.BackgroundImage,
				};

				var loader = new LoaderSettings()
				{
					Image = ViewLoader.LoaderImage,
					Scale = ViewLoader.LoaderScale,
					Speed = ViewLoader.LoaderSpeed
				};

				var message = new MessageSettings()
				{
					Text = ViewLoader.LoadingText,
					Font = ViewLoader.Font,
					FontScale = ViewLoader.FontScale,
					FontColor = ViewLoader.FontColor
				};

				var behaviour = new BehaviourSettings()
				{
					StopMusic = ViewLoader.StopMusic
				};

				// Creates the loader view
				// NOTE: the user is always responsible for the view to be displayed.
				ViewLoader gameView = new ViewLoader(director, background, loader, message, behaviour, view, settings);


				// Adds it as the current view
				director.AddView(gameView, null, new ViewSettings()
				{
					Name = "ViewLoader",
					Index = 99,
					ViewType = ViewType.LoaderView,
					TransitionInTime = TimeSpan.FromSeconds(settings.IsSlowLoading? .5f : 0f),
					TransitionOutTime = TimeSpan.FromSeconds(0),
					EnabledGestures = GestureType.None,
					IsTopMost = true
				});
			}

			// We restore default setting to be ready for the next loader (so the user can be agnostic about that)
			ViewLoader.ResetLoaderDefaults();
		}

		static void ResetLoaderDefaults()
		{
			ViewLoader.BackgroundColor = Color.Transparent;
			ViewLoader.BackgroundImage = null;
			ViewLoader.LoaderImage = null;
			ViewLoader.LoaderScale = 1;
			ViewLoader.LoaderSpeed = 16;
			ViewLoader.LoadingText = null;
			ViewLoader.Font = "default";
			ViewLoader.FontScale = 1;
			ViewLoader.FontColor = Color.White;
			ViewLoader.StopMusic = true;
		}

		private ViewLoader(GameDirector director, BackgroundSettings background, LoaderSettings loader, MessageSettings message, BehaviourSettings behaviour, GameView viewToLoad, ViewSettings viewToLoadSettings)
			: base(director)
		{
			_currentView = director.ActiveView;
			_viewToLoad = viewToLoad;
			_viewToLoadSettings = viewToLoadSettings;
			// Only slow loads come through here, so in practice this is true and loading waits for
			// Draw to set the ready flag.
			_slowLoading = viewToLoadSettings.IsSlowLoading;
			_readyToLoad = !_slowLoading;

			_viewLoaded = false;

			// Saves the user-defined settings (post-context)
			_backgroundColor = background.Color;
			_backgroundImage = background.Image;

			_loaderImage = loader.Image;
			_loaderScale = loader.Scale;
			_loaderSpeed = loader.Speed;
			_loaderAngle = loader.Angle;

			_loadingText = message.Text;
			_fontName = message.Font;
			_fontScale = message.FontScale;
			_fontColor = message.FontColor;

			_stopMusic = behaviour.StopMusic;

			// A new thread per loader; Thread.Start may be called only once, and that is guarded
			// by _viewLoaded.
			_backgroundWorker = new Thread(LoadAsync);
			_backgroundWorker.Name = "ViewLoaderWorkerThread";
			_backgroundSignal = new ManualResetEvent(false);
			_initializationSignal = new ManualResetEvent(false);
		}

		public override void LoadContent()
		{
			if (!string.IsNullOrWhiteSpace(_backgroundImage))
				GameContext.Current.Resources.LoadTexture(BackgroundContext, _backgroundImage);

			base.LoadContent();
		}

		public override void Prepare()
		{
			if (_stopMusic && MediaPlayer.GameHasControl && MediaPlayer.State != MediaState.Stopped)
				MediaPlayer.Stop();

			// Paired with the toggle in Close, so input stays blocked while the loader is shown.
			GameContext.Current.ToggleInput();

			base.Prepare();
		}

		public override void Close()
		{
			// We release the input state before to exit
			GameContext.Current.ToggleInput();

			// I erase things for the next ViewLoader
			ViewLoader.BackgroundImage = null;
			ViewLoader.LoaderImage = null;
			ViewLoader.LoadingText = null;

			base.Close();
		}

		public override void Update(GameTime gameTime)
		{
			// Start loading only once Draw has allowed it and the loader has finished its
			// transition in.
			if (_readyToLoad && this.ViewState == ViewState.Active)
			{
				// First we load content for the view
				if (!_viewLoaded)
				{
					// Before to add the new view we suppress any transitions of the current one if overlayable
					if (_currentView != null && _viewToLoadSettings.IsOverlay)
						_currentView.SupressTransitions = true;

					// Temporarily suppress loaded view update and draw during the loading process.
					_viewToLoad.SuppressUpdate = true;
					_viewToLoad.SuppressDraw = true;

					// Otherwise we load it. It will send us a notification when its finished. 
					_viewLoaded = true;
					// The worker blocks on the initialization signal until the view has been added
					// to the director below.
					_backgroundWorker.Start();

					// For the time being we add view to the director's loaded queue, (before the loader get removed) 
					Director.AddView(_viewToLoad, this.ControllingPlayer, _viewToLoadSettings);

					// We tell the thread to proceed with the loading process
					_initializationSignal.Set();
				}

				// Then we wait for the finished background notification
				if (_backgroundSignal.WaitOne(5)) // Smallest possible spin lock
				{
					// Is it the first time after the pat-over from the loadContent
					if (_skipOneFrame)
					{
						// We wait for the backgorund thread to end it's work.
						_backgroundWorker.Join();

						// We want skip the update pass of the current frame (which is the last of this ViewLoader!)
						// otherwise we could have an exception for passing non-loaded view to empty ViewTransition.
						_viewToLoad.SuppressUpdate = false;
						_viewToLoad.SuppressDraw = false;

						_skipOneFrame = false;
						return;
					}
					else
					{
						// Reset the update time on the game loop so to avoid
						// receiving the huge time period measured during the slow load.
						GameContext.Current.Game.ResetElapsedTime();

						// Finally we remove the loader from the director's active queue
						this.Exit();
					}
				}
			}

			base.Update(gameTime);
		}

		public override void Draw(GameTime gameTime)
		{
			// For play views, loading waits until the loader is active and is the director's only
			// view, so no animated content shows behind it.
			if ((this.ViewState == ViewState.Active &&
				_viewToLoadSettings.ViewType == ViewType.Play && Director.Views.Count() == 1) ||
				_viewToLoadSettings.ViewType != ViewType.Play)
			{
				/*
				 * IMPORTANT: We don't want to see the loaded view content when we are not really interested to display it.
				 * Otherwise this content could see some animations on the screen even when the loader was still displayed.
				 */
				this._readyToLoad = true;
			}

			SpriteBatch spriteBatch = GameContext.Current.SpriteBatch;
			// A null font name falls back to the "default" font.
			SpriteFont font = GameContext.Current.Fonts[_fontName ?? "default"];

			Viewport viewport = Director.GraphicsDevice.Viewport;
			Vector2 screenSize = new Vector2(viewport.Width, viewport.Height);

			spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);

			if (string.IsNullOrWhiteSpace(_backgroundImage) && _backgroundColor != Color.Transparent)
				spriteBatch.DrawRectangle(new Rectangle(0, 0, viewport.Width, viewport.Height), _backgroundColor);

			if (!string.IsNullOrWhiteSpace(_backgroundImage))
			{
				Texture2D background = GameContext.Current.Resources.GetTexture(BackgroundContext, _backgroundImage);
				Vector2 bkgSize = new Vector2(background.Width, background.Height);

				Vector2 baseSize = bkgSize;
				if (_backgroundFormat == BackgroundFormat.Format16x10)
					baseSize = new Vector2(1024, 640);
				else if (_backgroundFormat == BackgroundFormat.Format16x9_natural1024x576 || _backgroundFormat == BackgroundFormat.Format16x9_stretched1024x512)
					baseSize = new Vector2(1024, 576);
				else if (_backgroundFormat == BackgroundFormat.FitToViewport)
					// NOTE: The texture for background must be created with the size of the device's viewport.
					baseSize = screenSize;

				// Uniform scale that covers the screen, using the larger axis ratio. Example: on
				// 1280x720 with a 16x10 base of 1024x640 the ratios are 1.25 and 1.125, so 1.25 is
				// used.
				Vector2 scale = new Vector2((screenSize / baseSize).Max());
				if (_backgroundFormat == BackgroundFormat.Format16x9_stretched1024x512)
					scale.Y *= 1.125f;

				spriteBatch.Draw(
					background,
					screenSize * 0.5f,
					background.Bounds,
					Color.White,
					0,
					bkgSize * 0.5f,
					scale,
					SpriteEffects.None,
					1
					);
			}

			if (!string.IsNullOrWhiteSpace(_loaderImage))
			{
				try
				{
					XTexture2D loader = GameContext.Current.Resources.GetXTexture(_loaderImage);

					if (loader != null)
					{
						Vector2 position = screenSize * 0.5f;
						Color color = Color.White * (1 - _transitionPosition);

						// Advances per draw, not per elapsed time, so the spin speed depends on
						// frame rate: 16 * 0.001 = 0.016 rad per frame by default.
						_loaderAngle += _loaderSpeed * 0.001f;
						_loaderAngle = MathHelper.WrapAngle(_loaderAngle);

						spriteBatch.Draw(
							loader.Texture2D,
							position,
							loader.Rectangle,
							color,
							_loaderAngle,
							loader.Center,
							GameUI.ToAbsolute(_loaderScale),
							SpriteEffects.None,
							0
						);
					}
				}
				catch (Exception)
				{
				}
			}

			if (!string.IsNullOrWhiteSpace(_loadingText))
			{
				string message = _loadingText;

				if (!string.IsNullOrWhiteSpace(message))
				{
					Vector2 size = font.MeasureString(message) * GameUI.ToAbsolute(_fontScale);
					// Centered when there is no image or spinner; otherwise placed at the
					// bottom-right corner with a small offset.
					Vector2 position = string.IsNullOrWhiteSpace(_backgroundImage) && string.IsNullOrWhiteSpace(_loaderImage) ?
						(screenSize - size) * 0.5f :
						screenSize - size + GameUI.ToAbsolute(-8, 4);
					Color color = _fontColor * (1 - _transitionPosition);

					spriteBatch.DrawString(
						font,
						message,
						position,
						color,
						GameUI.ToAbsolute(_fontScale)
					);
				}
			}

			spriteBatch.End();

			base.Draw(gameTime);
		}

		/// <summary>
		/// Runs on the worker thread; it must not start LoadContent before the main thread has
		/// added the view.
		/// </summary>
		void LoadAsync()
		{
			// We synchronize the loading process, since the on the director inquire load
			// () method can be called right before the on-draw loader setup.
			_initializationSignal.WaitOne();

			_viewToLoad.LoadContent();

			// Tell the main thread it can draw the results of our 'load'
			_backgroundSignal.Set();
		}
	}
}
