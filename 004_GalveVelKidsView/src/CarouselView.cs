using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core;
using GalveVel.Core.Input;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Core.Social;

using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
	public class CarouselView : GameView
	{
		// Animated logo
		private PulsingFrame _gameLogo;

		// Panel behind game description
		private Panel _backPanel;

		// Game description
		private NativeLabel _gameDescription;

		// Stores the ID of the carousel control who has the focus. This is useful to open the game
		// when the user selects the focused game
		private String _currentID;

		// Stores the data of the carousel entries
		private CarouselEntry[] _entries;
		
		// --------------------------------------------------------------------
		// Constructor(s)
		// --------------------------------------------------------------------

		public CarouselView(GameDirector director)
			: base(director)
		{
		}

		// --------------------------------------------------------------------
		// MODEL lifecycle section
		// --------------------------------------------------------------------

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Register core components for this view and set pipeline execution order
			Components
				.Register<UserInterface>()
				.Register<AudioSystem>()
				.InPipeline(ViewPipelineType.HandleInput)
					.Call<UserInterface>()
				.InPipeline(ViewPipelineType.Update)
					.Call<UserInterface>()
					.Call<AudioSystem>()
				.InPipeline(ViewPipelineType.Draw)
					.Call<UserInterface>()
					.Call<AudioSystem>();

			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadContent()
		{
			// A context is created before the atlas is loaded into it. UnloadContent releases this
			// same name, so the two strings must match.
			GameContext.Current.Resources.CreateContext("CarouselContext");
			GameContext.Current.Resources.LoadAtlas("CarouselContext", "Carousel/GUI/StoreAtlas");

			// Load store data 
			LoadCarouselData();

			// The entries are filled before base.LoadContent. This matters if that call is what
			// leads into LoadControls, which reads the entries.
			base.LoadContent();
		}

		private void LoadCarouselData()
		{
			this._entries = new CarouselEntry[]
			{
				new CarouselEntry("iconABC", "logoABC"),
				new CarouselEntry("iconCompilation1", "logoCompilation1"),
				new CarouselEntry("iconCompilation2", "logoCompilation2"),
				new CarouselEntry("iconDeluxe", "logoDeluxe"),
				new CarouselEntry("iconDrawColor", "logoDrawColor"),
				new CarouselEntry("iconFun", "logoFun"),
				new CarouselEntry("iconGame", "logoGame"),
				new CarouselEntry("iconMath", "logoMath"),
				new CarouselEntry("iconMazes", "logoMazes"),
				new CarouselEntry("iconMemory", "logoMemory"),
				new CarouselEntry("iconMathPath", "logoMathPath"),
				new CarouselEntry("iconPuzzle", "logoPuzzle"),
				new CarouselEntry("iconShapes", "logoShapes"),
				new CarouselEntry("iconStickers", "logoStickers"),
				new CarouselEntry("iconSudoku", "logoSudoku"),
				new CarouselEntry("iconWordSearch", "logoWordSearch"),
				new CarouselEntry("iconGuessWho", "logoGuessWho"),
				new CarouselEntry("iconMonstersMixer", "logoMonstersMixer"),
				new CarouselEntry("iconBuildABear", "logoBuildABear"),
			};

			// Descriptions and AppIDs are set by array position. Reordering or inserting in the
			// list above means shifting every index here and below to match.
			this._entries[0].Description = GameContext.Current.Dictionary.GetResource<String>("CarouselDescription_ABC");
			this._entries[1].Description = GameContext.Current.Dictionary.GetResource<String>("CarouselDescription_Compilation1");
			this._entries[2].Description = GameContext.Current.Dictionary.GetResource<String>("CarouselDescription_Compilation2");
			this._entries[3].Description = GameContext.Current.Dictionary.GetResource<String>("CarouselDescription_Deluxe");
			this._entries[4].Description = GameContext.Current.Dictionary.GetResource<String>("CarouselDescription_DrawColor");
			this._entries[5].Description = GameContext.Current.Dictionary.GetResource<String>("CarouselDescription_Fun");
			this._entries[6].Description = GameContext.Current.Dictionary.GetResource<String>("CarouselDescription_Game");
			this._entries[7].Description = GameContext.Current.Dictionary.GetResource<String>("CarouselDescription_Math");
			this._entries[8].Description = GameContext.Current.Dictionary.GetResource<String>("CarouselDescription_Mazes");
			this._entries[9].Description = GameContext.Current.Dictionary.GetResource<String>("CarouselDescription_Memory");
			this._entries[10].Description = GameContext.Current.Dictionary.GetResource<String>("CarouselDescription_MathPath");
			this._entries[11].Description = GameContext.Current.Dictionary.GetResource<String>("CarouselDescription_Puzzle");
			this._entries[12].Description = GameContext.Current.Dictionary.GetResource<String>("CarouselDescription_Shapes");
			this._entries[13].Description = GameContext.Current.Dictionary.GetResource<String>("CarouselDescription_Stickers");
			this._entries[14].Description = GameContext.Current.Dictionary.GetResource<String>("CarouselDescription_Sudoku");
			this._entries[15].Description = GameContext.Current.Dictionary.GetResource<String>("CarouselDescription_WordSearch");
			this._entries[16].Description = GameContext.Current.Dictionary.GetResource<String>("CarouselDescription_GuessWho");
			this._entries[17].Description = GameContext.Current.Dictionary.GetResource<String>("CarouselDescription_MonstersMixer");
			this._entries[18].Description = GameContext.Current.Dictionary.GetResource<String>("CarouselDescription_BuildABear");

			this._entries[0].AppID = "com.example.kidsgames.ABC";
			this._entries[1].AppID = "com.example.kidsgames.Compilation1";
			this._entries[2].AppID = "com.example.kidsgames.Compilation2";
			this._entries[3].AppID = "com.example.kidsgames.Deluxe";
			this._entries[4].AppID = "com.example.kidsgames.DrawColor";
			this._entries[5].AppID = "com.example.kidsgames.Fun";
			this._entries[6].AppID = "com.example.kidsgames.Game";
			this._entries[7].AppID = "com.example.kidsgames.Math";
			this._entries[8].AppID = "com.example.kidsgames.Mazes";
			this._entries[9].AppID = "com.example.kidsgames.Memory";
			this._entries[10].AppID = "com.example.kidsgames.Paths";
			this._entries[11].AppID = "com.example.kidsgames.Puzzle";
			this._entries[12].AppID = "com.example.kidsgames.Shapes";
			this._entries[13].AppID = "com.example.kidsgames.Stickers";
			this._entries[14].AppID = "com.example.kidsgames.Sudoku";
			this._entries[15].AppID = "com.example.kidsgames.Wordsearch";
			this._entries[16].AppID = "com.example.kidsgames.GuessWho";
			this._entries[17].AppID = "com.example.kidsgames.MonsterMixer";
			this._entries[18].AppID = "com.example.partnergame";
		}

		/// <summary>
		/// This holds the atlas image names for the icon and logo, the localized description, and
		/// the store application ID. The description starts empty so unset entries are skipped
		/// rather than left null.
		/// </summary>
		public class CarouselEntry
		{
			public String Icon;
			public String Logo;
			public String Description;
			public String AppID;

			public CarouselEntry(String icon, String logo)
			{
				this.Icon = icon;
				this.Logo = logo;
				this.Description = "";
			}
		}

		public override void LoadControls()
		{
			// Carousel
			var carousel = new Carousel();
			carousel.ID = "Carousel";
			carousel.Width = 900f;
			carousel.Height = 200f;
			carousel.Move(GameUI.Location(ViewLocation.CENTER,
				-carousel.Width / 2,
				-carousel.Height / 2));

			carousel.ItemClicked += Carousel_ItemClicked;
			carousel.ItemFocused += Carousel_ItemFocused;

			for (int i = 0; i < this._entries.Length; i++)
			{
				var ent = this._entries[i];

				// An entry whose description lookup came back empty gets no icon. The letter
				// indexes stay tied to the array position, so skipped entries leave gaps in the
				// letters rather than shifting later ones.
				if (String.IsNullOrEmpty(ent.Description))
					continue;

				// Game icon
				var area = new ImageFrame();
				// The ID encodes the entry index as a letter after the four-character "car_"
				// prefix, so 'A' + 2 gives "car_C" for index 2. The focus and click handlers read
				// ID[4] back into an index, so there is one letter per entry and the prefix must
				// stay four characters long.
				area.ID = "car_" + (char)('A' + i);
				area.Image = ent.Icon;
				area.AdjustSizeByImage(1.0f, float.MaxValue, float.MaxValue);
				carousel.Controls.Add(area);
			}
			this.UI.Controls.Add(carousel);

			// Animated logo
			this._gameLogo = new PulsingFrame();
			this._gameLogo.ID = "GameTitle";
			this._gameLogo.PulseDuration = 1700f;
			this._gameLogo.MaxGrow = 1.4f;
			this._gameLogo.MinGrow = 1.2f;
			this._gameLogo.IsInfinite = true;
			this.UI.Controls.Add(this._gameLogo);

			// Panel behind game description
			this._backPanel = new Panel();
			this._backPanel.ID = "BackPanel";
			this._backPanel.Image = "dot_1";
			this._backPanel.ImageColor = Color.Black * 0.35f;
			this._backPanel.Width = GameUI.ReferenceWidth;
			this.UI.Controls.Add(this._backPanel);

			// Game description
			this._gameDescription = new NativeLabel();
			this._gameDescription.ID = "GameDescription";
			this._gameDescription.Font = "Floraless";
			this._gameDescription.FontScale = 1f;
			this._gameDescription.FontColor = Color.White;
			this._gameDescription.MaxWidth = GameUI.ReferenceWidth * 0.9f;
			this._gameDescription.MaxHeight = 200f;
			this._gameDescription.Text = "";
			this._gameDescription.TextAlignment = TextAlign.Centered;
			this._gameDescription.IsMultiline = true;
			this.UI.Controls.Add(this._gameDescription);

			// Back Button
			var buttonBack = new PushingButton();
			buttonBack.ID = "BackButton";
			buttonBack.Image = "button_back";
			buttonBack.ImageColor = Color.White * 0.65f;
			buttonBack.ClickSound = "click1";
			buttonBack.AdjustSizeByImage(0.6f, float.MaxValue, float.MaxValue);
			buttonBack.Move(GameUI.Location(ViewLocation.TOP_LEFT, 8, 8));
			buttonBack.Click += (sender, e) =>
			{
				this.Exit();
			};
			this.UI.Controls.Add(buttonBack);

			base.LoadControls();
		}

		public override void UnloadContent()
		{
			GameContext.Current.Resources.ReleaseContext("CarouselContext", true);
			base.UnloadContent();
		}

		// --------------------------------------------------------------------
		// CONTROLLER lifecycle section
		// --------------------------------------------------------------------

		public override void HandleInput(InputController input)
		{
			PlayerIndex playerIndex;
			// Menu cancel from any player, such as the hardware back key, leaves the view, the
			// same as the back button.
			if (input.IsMenuCancel(null, out playerIndex))
			{
				this.Exit();
			}

			base.HandleInput(input);
		}

		// --------------------------------------------------------------------
		// Event handlers
		// --------------------------------------------------------------------

		private void Carousel_ItemFocused(object sender, CarouselEventArgs e)
		{
			Vector2 middle = new Vector2(GameUI.ReferenceWidth / 2f, GameUI.ReferenceHeight / 2f);

			// This reverses the letter encoding, for example "car_C"[4] - 'A' = 2. Any ID not
			// built by LoadControls would index the wrong entry or fall out of range.
			int c = e.Control.ID[4] - 'A';
			this._gameLogo.Image = this._entries[c].Logo;
			this._gameLogo.AdjustSizeByImage(1f, float.MaxValue, float.MaxValue);
			// Logos taller than 200 at full scale are redrawn at 0.8 scale. This caps only the
			// first pass; a logo above 250 would still exceed 200.
			if (this._gameLogo.Rectangle.Height > 200f)
			{
				this._gameLogo.AdjustSizeByImage(0.8f, float.MaxValue, float.MaxValue);
			}
			// The logo is centred horizontally and its centre is placed 220 above the screen
			// middle.
			this._gameLogo.Move(middle - this._gameLogo.HalfSize.ToVector2()
				+ new Vector2(0, -220f));

			this._gameDescription.Text = this._entries[c].Description;
			// The description is centred on the middle and then lowered by 300. The panel is sized
			// and centred after the text is set, so it follows the new text height.
			this._gameDescription.Move(middle - this._gameDescription.HalfSize.ToVector2()
			    + new Vector2(0, 300f));
			// The panel is 5% taller than the text, for example 100 becomes 105, and spans the
			// full reference width.
			this._backPanel.Height = this._gameDescription.Height * 1.05f;
			this._backPanel.Center(this._gameDescription.Rectangle.Center);

			this._currentID = e.Control.ID;
		}

		private void Carousel_ItemClicked(object sender, CarouselEventArgs e)
		{
			Carousel c = (Carousel)sender;
			// Every click scrolls to the tapped item first. A launch only follows when that item
			// was already focused, because _currentID is set only by the focus handler.
			c.GoToControl(e.Control);

			// If is the focused control launch the current game
			if (this._currentID == e.Control.ID)
			{
				// Launch the game corresponding to the selected entry
				var n = this._currentID[4] - 'A';
				// The ID is captured before the asynchronous check, so the callback opens the game
				// that was tapped even if focus changes meanwhile.
				String applicationID = this._entries[n].AppID;

				// This assumes the running game derives from BaseKidsGame; any other game type
				// makes the cast null and throws here.
				var scene = ((this.Director.Game as BaseKidsGame).IsInAppPurchaseMode);
				if (!scene)
				{
					// Outside in-app purchase mode the store page opens only after the parental
					// check succeeds. A failed check does nothing.
					ParentalGuard.VerifyUser((verified) =>
					{
						if (verified)
							GameContext.Current.Store.ShowApplication(applicationID);
					});
				}
				else
				{
					GameContext.Current.Store.ShowApplication(applicationID);
				}
			}
		}
	}
}
