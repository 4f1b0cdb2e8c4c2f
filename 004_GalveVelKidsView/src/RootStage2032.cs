/*
 * Runs a five-piece drag-and-match minigame: pieces fade in above, the player drags each onto one
 * slot below, and RootStage2032 drives the timing while four stage subclasses supply images, slot
 * tags, colours and layouts. LoadControls builds five markers, five pieces and five slots. Each
 * subclass's LayoutControls fills them and must set _whatToDo, _markerColor and _scale before
 * calling base.LayoutControls, which places the markers and starts the Tutorial state. Update
 * counts _nextEventTime down to move from Tutorial to ShowImg to Play, and entering Play hooks the
 * drag handlers. After _totalMatches correct drops, _close is set.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core.Helpers;
using GalveVel.Core.Render;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Core.Logic;
using GalveVel.Kids.UI;
using System.Linq;
using GalveVel.Kids.View;

namespace GalveVel.Kids.View
{
	public class RootStage2032 : RootStage203
	{
		protected Label _title;
		/// <summary>
		/// Draggable pieces. Subclasses may reorder this list, and the drag-begin handler uses
		/// membership in it to tell pieces from other controls.
		/// </summary>
		protected List<ButtonFrame> _shuffled;
		/// <summary>
		/// Target slots. ElementMatched and the drop handler read a slot's Tag as a piece digit at
		/// index 0 and a column digit at index 2.
		/// </summary>
		protected List<ButtonFrame> _ordered;

		/// <summary>
		/// One x per column. _PosY[0] is the slot row and _PosY[1] the row for markers and placed
		/// pieces. Subclass constructors must fill both before LayoutControls indexes them.
		/// </summary>
		protected float[] _PosX;
		protected float[] _PosY;

		/// <summary>
		/// Set by each subclass before base.LayoutControls, which uses it to scale the markers.
		/// </summary>
		protected float _scale ;

		protected string _whatToDo;

		protected ImageFrame[] _marker;
		protected Color _markerColor;

		public RootStage2032(GameDirector director) 
			: base(director)
		{
			// Must equal the five controls created per list in LoadControls. The subclasses'
			// shuffle bounds are also derived from it.
			_totalMatches = 5;

			_shuffled = new List<ButtonFrame>();
			_ordered = new List<ButtonFrame>();	

			// Supplies marker transparency, moving between 0.3 and 1.
			_tweener = new Tweener(0.3f, 1, 1000, Easing.Sinusoidal.EaseInOut);
		}

		public override void Initialize (PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			base.Initialize (controllingPlayer, settings);
		}

		public override void LoadControls ()
		{
			_marker = new ImageFrame[5];
			for(int i = 0; i < 5; i++){
				_marker [i] = new ImageFrame () {
					ID = i + "marker",
					Image = "2032_marcatore",
				};
				this.UI.Controls.Add (_marker [i]);
			}

			// Pieces stay hidden until ShowImg fades them in.
			for(int i = 0; i < 5; i++){
				_shuffled.Add(new ButtonFrame () 
					{ 
						ID = i + "shuffledImage",
						IsVisible = false,
					});
				this.UI.Controls.Add (_shuffled[i]);
			}

			for(int i = 0; i < 5; i++){
				_ordered.Add(new ButtonFrame () 
					{ 
						ID = i + "orderedImage",
						IsVisible = false,
					});
				this.UI.Controls.Add (_ordered[i]);
			}

			base.LoadControls ();

		}		

		public override void Update (GameTime gameTime)
		{

			// Counts down in game seconds. The state switch below advances once it drops below
			// zero.
			_nextEventTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;

			_tweener.Update(gameTime);
			// Reversing and resetting at each end makes the markers pulse back and forth instead
			// of jumping back to the start value.
			if (_tweener.IsEnded) 
			{
				_tweener.Reverse();
				_tweener.Reset();
			}
			foreach (var item in _marker) 
			{
				item.Trasparency = _tweener.Position;
			}

			#region GameState Handling (Tutorial, ShowImg, Play)
			// Play has no timer. The stage ends through the drop handler setting _close.
			switch (_gameState)
			{
				case GameState.Tutorial:
					if (_nextEventTime < 0)
						SetState(GameState.ShowImg);
					break;
				case GameState.ShowImg :
					if (_nextEventTime < 0)
						SetState(GameState.Play);
					break;
				case GameState.Play :
					break;
				default :
					break;
			}
			#endregion

			base.Update (gameTime);

		}

		private void SetState(GameState gameState)
		{
			this._gameState = gameState;
			switch (gameState) 
			{
				case GameState.Tutorial :
					Messages.AddMessage(_whatToDo,4500,"info1",new Vector2(0, 50),PositionType.Centered,0);
					// The 3-second countdown runs in Update independently of how long the message
					// stays on screen.
					this._nextEventTime = 3f;
					break;
				case GameState.ShowImg :
			
					//UNA PER VOLTA
					float delay = 0;
					// Fades are staggered by list order: with five pieces, the delays are 0, 0.5,
					// 1, 1.5 and 2.
					foreach (var item in _shuffled) 
					{
						item.IsVisible = true;						
						item.Trasparency = 0;
						Actions.AddAction(new ActionDescriptor()
						{
							Widget = item,
							Criteria = ActionCriteria.Duration,
							Effect = ActionEffect.FadeIn,
							Duration = 0.3f,
							Delay = delay,
							WhenBegin = PopUpItem,
							BringToFront = false,
						});

						delay += 0.5f;
					}				

					// After five pieces delay is 2.5, so Play starts 2.8 s in, after the last fade
					// (starting at 2.0, lasting 0.3) has ended.
					this._nextEventTime = delay + 0.3f;

					break;
				case GameState.Play:
					// Each entry into Play adds another subscription, so a stage must reach Play
					// only once.
					this.MouseDragBegin += RootStage232_MouseDragBegin;
					this.MouseDragEnd += RootStage232_MouseDragEnd;
					break;									
			}
		}

		/// <summary>
		/// Runs as each piece's fade begins, putting sound and sparks at that piece's centre.
		/// </summary>
		private void PopUpItem(GameControl me)
		{
			Audio.Play("203_popUpOggetti1");
			Particles.Spawn("PopUp", "Sparks0", me.Rectangle.Center.ToAbsolute(), 
				Vector2.Zero, 0, 0.1f, ParticlePosition.Front);
		}

		protected override void LayoutControls ()
		{
			for (int i = 0; i < 5; i++) 
			{
				// All markers share row _PosY[1], one per column.
				_marker[i].ImageColor = _markerColor;
				this.AnchorControl(_marker[i],_scale, _PosX[i], _PosY[1]);					
			}
			
			base.LayoutControls ();

			// Layout ends by starting Tutorial, so every layout pass restarts the tutorial, reveal
			// and play sequence.
			SetState(GameState.Tutorial);
		}

		protected virtual void ElementMatched(ButtonFrame source, ButtonFrame dest)
		{
			source.IsVisible = false;
			source.IsEnabled = false;
			// The piece's image is copied into the slot, and the hidden source can no longer be
			// dragged.
			dest.Image = source.Image;
			// Column from Tag[2]: for "4_0" this gives _PosX[0] = -323. The slot is redrawn at 0.4
			// scale on the marker row and then raised by half its height.
			this.AnchorControl(dest, 0.4f, _PosX[Convert.ToInt32(dest.Tag[2].ToString())], _PosY[1]);					
			dest.Move(dest.Left, dest.Top - dest.Height/2);
			dest.IsVisible = true;
			this._currMatches++;
			// With _totalMatches at 5, the fifth match ends the stage.
			if (_currMatches == _totalMatches) 
			{
				_close = true;
				Audio.Play("203_vittoria");
			}
			
		}		

		void RootStage232_MouseDragEnd (object sender, MouseDragEventArgs e)
		{
			// By default the drop is refused and the piece pushed back. Only a match clears
			// Cancel.
			e.Cancel = true;
			e.Action = MouseDropAction.PushBack;

			foreach (var item in _ordered) 
			{
				var v = e.Control.Rectangle.Center - item.Rectangle.Center;
				// A match needs the centres within 100 units and the same first tag character on
				// piece and slot.
				if (v.Length() < 100 && e.Control.Tag[0] == item.Tag[0]) 
				{
					e.Cancel = false;
					ElementMatched((ButtonFrame)e.Control, item);
					Audio.Play("203_oggettoGiusto");
					Particles.Spawn("RightMatch", "Wordsearch", item.Rectangle.Center.ToAbsolute(), 
						Vector2.Zero, 0, 0.1f, ParticlePosition.Front);
					return;
				}

			}
			// Plays for any drop that matched no slot, including drops far from every slot.
			Audio.Play("203_oggettoSbagliato");
		}

		void RootStage232_MouseDragBegin (object sender, MouseDragEventArgs e)
		{
			if (!(e.Control is ButtonFrame))
				return;
			// Cancels only enabled controls outside _shuffled, such as the slots. Pieces and
			// disabled controls are allowed, and the drag sound plays for them.
			e.Cancel = e.Control.IsEnabled && !_shuffled.Contains((ButtonFrame)e.Control);
			if (!e.Cancel)
				Audio.Play("203_trascinamentoOggetti");
		}	

	}

	public class Stage20321 : RootStage2032
	{
		private float[] _shuffledX;
		private float[] _shuffledY;

		public Stage20321(GameDirector director)
			: base(director)
		{
			_PosX = new float[] { -323, -158, 3, 161, 325 };
			_PosY = new float[] { 220, 277 };

			_shuffledX = new float[] { -300, -150, +0, +150, +300 };
			// Two rows: -33 for even list positions and -285 for odd ones.
			_shuffledY = new float[] { 000 - 33, 000 - 285 };
		}

		public override void Initialize (PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = "Chapters/Chapter03/Backgrounds/back_20321";
			BackgroundMusic = "main_theme";
			Localization.SetContext ("SEQUENCES.21");
			base.Initialize (controllingPlayer, settings);
		}

		protected override void LayoutControls ()
		{

			this._whatToDo = this.Localization.GetResource<string>("203_Message");
			this._markerColor = Color.Orange;
			_scale = 0.65f;

			// Piece digits 0 to 4 are what slot tags refer to. Each piece is anchored again below
			// after shuffling.
			this.AnchorControl (_shuffled[0], "0", _scale, 0, -300, -149, "20321_edificio2");
			this.AnchorControl (_shuffled[1], "1", _scale, 0, -150, -160, "20321_edificio4");
			this.AnchorControl (_shuffled[2], "2", _scale, 0, 0, -161, "20321_edificio1");
			this.AnchorControl (_shuffled[3], "3", _scale, 0, 150, -183, "20321_edificio3");
			this.AnchorControl (_shuffled[4], "4", _scale, 0, 300, -80, "20321_edificio5");

			// Slot strings read piece_column: "4_0" is column 0 and accepts piece 4.
			this.AnchorControl (_ordered[0], "4_0", 1, 0, _PosX [0], _PosY [0], "buttonDown");
			this.AnchorControl (_ordered[1], "1_1", 1, 0, _PosX [1], _PosY [0], "buttonDown");
			this.AnchorControl (_ordered[2], "3_2", 1, 0, _PosX [2], _PosY [0], "buttonDown");
			this.AnchorControl (_ordered[3], "0_3", 1, 0, _PosX [3], _PosY [0], "buttonDown");
			this.AnchorControl (_ordered[4], "2_4", 1, 0, _PosX [4], _PosY [0], "buttonDown");

			// Ten random swaps of list positions. A swap where x equals y changes nothing.
			for (int i = 0; i < 10; i++)
			{
				int x = Randomizer.RandomInt(0, _totalMatches - 1);
				int y = Randomizer.RandomInt(0, _totalMatches - 1);
				var temp = _shuffled[x];
				_shuffled[x] = _shuffled[y];
				_shuffled[y] = temp;
			}

			for (int i = 0; i < 5; i++)
			{
				// Positions follow list order, so the ShowImg reveal runs left to right. Even
				// entries move up half their height and odd ones down, zigzagging neighbours.
				this.AnchorControl(_shuffled[i], _scale, _shuffledX[i], _shuffledY[i % 2]);

				if (i % 2 == 0) this._shuffled[i].Top -= this._shuffled[i].Height / 2;
				else this._shuffled[i].Top += this._shuffled[i].Height / 2;

			}

			base.LayoutControls();

		}
	}

	public class Stage20322 : RootStage2032
	{
		/// <summary>
		/// Indexed by piece digit. ElementMatched divides 1.2 by it to size a placed piece.
		/// </summary>
		private float[] _scaleRatio;
		private float[] _shuffledY;
		private float _startX;

		public Stage20322(GameDirector director)
			: base(director)
		{
			_PosX = new float[] { -323, -158, 3, 161, 325 };
			_PosY = new float[] { 220, 277 };

			_scaleRatio = new float[] { 1.5f, 1f, 3.5f, 1.25f, 2.25f };

			this._startX = -395;
			_shuffledY = new float[] { 000 - 33, 000 - 285 };
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = "Chapters/Chapter03/Backgrounds/back_20322";
			BackgroundMusic = "main_theme";
			Localization.SetContext("SEQUENCES.22");
			base.Initialize(controllingPlayer, settings);
		}

		public override void Prepare()
		{
			// Snow starts before base.Prepare runs.
			_rainEffect.Start("snow", EntranceDirection.FromTop, 4f, 0.9f);
			base.Prepare();
		}

		protected override void LayoutControls()
		{

			this._whatToDo = this.Localization.GetResource<string>("203_Message");
			this._markerColor = Color.Pink;
			this._scale = 0.8f;
			// Lifts every piece 30 units above the listed y values.
			int y = 30;

			// Pieces get different scales, which is why ElementMatched is overridden here to
			// rescale per piece.
			this.AnchorControl(_shuffled[1], "1", _scale, 0, -175, -187 - y, "20322_pinguino1");
			this.AnchorControl(_shuffled[3], "3", _scale / 1.25f, 0, 148, -216 - y, "20322_pinguino1");
			this.AnchorControl(_shuffled[0], "0", _scale / 1.1f, 0, -322, -101 - y, "20322_pinguino2");
			this.AnchorControl(_shuffled[4], "4", _scale / 1.3f, 0, 228, -80 - y, "20322_pinguino2");
			this.AnchorControl(_shuffled[2], "2", _scale / 2, 0, 69, -47 - y, "20322_pinguino2");

			this.AnchorControl(_ordered[0], "2_0", 1, 0, _PosX[0], _PosY[0], "buttonDown");
			this.AnchorControl(_ordered[1], "4_1", 1, 0, _PosX[1], _PosY[0], "buttonDown");
			this.AnchorControl(_ordered[2], "0_2", 1, 0, _PosX[2], _PosY[0], "buttonDown");
			this.AnchorControl(_ordered[3], "3_3", 1, 0, _PosX[3], _PosY[0], "buttonDown");
			this.AnchorControl(_ordered[4], "1_4", 1, 0, _PosX[4], _PosY[0], "buttonDown");

			for (int i = 0; i < 10; i++)
			{
				int x = Randomizer.RandomInt(0, _totalMatches - 1);
				// Named y1 because y already holds the vertical offset.
				int y1 = Randomizer.RandomInt(0, _totalMatches - 1);
				var temp = _shuffled[x];
				_shuffled[x] = _shuffled[y1];
				_shuffled[y1] = temp;
			}

			// Packs pieces left to right from _startX with a 30-unit gap. For widths 100 and 200,
			// piece 0 shifts 80 and piece 1 shifts 260 (80 + 50 + 30 + 100).
			float currentX = 0;

			for (int i = 0; i < 5; i++)
			{
				currentX += 30 + _shuffled[i].Width / 2;
				this.AnchorControl(_shuffled[i], _startX, _shuffledY[i % 2]);
				_shuffled[i].Left += currentX;
				currentX += _shuffled[i].Width / 2;


				if (i % 2 == 0) this._shuffled[i].Top -= this._shuffled[i].Height / 2;
				else this._shuffled[i].Top += this._shuffled[i].Height / 2;

			}

			base.LayoutControls();

		}

		/// <summary>
		/// This override sets _close and plays the victory sound when the last item is placed.
		/// </summary>
		protected override void ElementMatched(ButtonFrame source, ButtonFrame dest)
		{
			source.IsVisible = false;
			source.IsEnabled = false;
			dest.Image = source.Image;
			// Sizes by piece digit: piece 2 gets 1.2 / 3.5 ≈ 0.34 and piece 4 gets 1.2 / 2.25 ≈
			// 0.53.
			float rescale = 1.2f / _scaleRatio[int.Parse(dest.Tag[0].ToString())];
			// Pieces 1 and 3 shrink further, e.g. piece 1 ends at 1.2 / 1 / 1.4 ≈ 0.86.
			if (dest.Tag[0] == '1' || dest.Tag[0] == '3') rescale /= 1.4f;
			// Uses the column digit as in the base, with the per-piece scale in place of 0.4.
			this.AnchorControl(dest, rescale, _PosX[int.Parse(dest.Tag[2].ToString())], _PosY[1]);
			dest.Move(dest.Left, dest.Top - dest.Height / 2);
			dest.IsVisible = true;
			this._currMatches++;
			if (_currMatches == _totalMatches) 
			{
				_close = true;
				Audio.Play("203_vittoria");
			}
		}
	}

	public class Stage20323 : RootStage2032
	{
		private float[] _shuffledX;
		private float[] _shuffledY;

		public Stage20323(GameDirector director)
			: base(director)
		{
			_PosX = new float[] { -323, -158, 3, 161, 325 };
			_PosY = new float[] { 220, 277 };

			_shuffledX = new float[] { -300, -150, +0, +150, +300 };
			_shuffledY = new float[] { 000 - 33, 000 - 285 };
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = "Chapters/Chapter03/Backgrounds/back_20323";
			BackgroundMusic = "main_theme";
			Localization.SetContext("SEQUENCES.23");
			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			this._whatToDo = this.Localization.GetResource<string>("203_Message");
			this._markerColor = Color.LightGreen;
			this._scale = 0.65f;

			this.AnchorControl(_shuffled[0], "0", _scale, 0, -300, -121 + 5, "20323_item5");
			this.AnchorControl(_shuffled[1], "1", _scale, 0, -187, -185, "20323_item4");
			this.AnchorControl(_shuffled[2], "2", _scale, 0, -31, -95, "20323_item3");
			this.AnchorControl(_shuffled[3], "3", _scale, 0, 112, -200 + 5, "20323_item2");
			this.AnchorControl(_shuffled[4], "4", _scale, 0, 300, -97, "20323_item1");

			// Each slot accepts the piece with its own column number.
			this.AnchorControl(_ordered[0], "0_0", 1, 0, _PosX[0], _PosY[0], "buttonDown");
			this.AnchorControl(_ordered[1], "1_1", 1, 0, _PosX[1], _PosY[0], "buttonDown");
			this.AnchorControl(_ordered[2], "2_2", 1, 0, _PosX[2], _PosY[0], "buttonDown");
			this.AnchorControl(_ordered[3], "3_3", 1, 0, _PosX[3], _PosY[0], "buttonDown");
			this.AnchorControl(_ordered[4], "4_4", 1, 0, _PosX[4], _PosY[0], "buttonDown");

			for (int i = 0; i < 10; i++)
			{
				int x = Randomizer.RandomInt(0, _totalMatches - 1);
				int y = Randomizer.RandomInt(0, _totalMatches - 1);
				var temp = _shuffled[x];
				_shuffled[x] = _shuffled[y];
				_shuffled[y] = temp;
			}

			for (int i = 0; i < 5; i++)
			{
				this.AnchorControl(_shuffled[i], _scale, _shuffledX[i], _shuffledY[i % 2]);

				if (i % 2 == 0) this._shuffled[i].Top -= this._shuffled[i].Height / 2;
				else this._shuffled[i].Top += this._shuffled[i].Height / 2;

			}

			base.LayoutControls();
		}
	}

	public class Stage20324 : RootStage2032
	{
		public Stage20324(GameDirector director)
			: base(director)
		{
			_PosX = new float[] { -323, -158, 3, 161, 325 };
			_PosY = new float[] { 220, 277 };
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = "Chapters/Chapter03/Backgrounds/back_20324";
			BackgroundMusic = "main_theme";
			Localization.SetContext("SEQUENCES.24");
			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			this._whatToDo = this.Localization.GetResource<string>("203_Message");
			// Colour times 0.8 scales all four channels, alpha included.
			this._markerColor = Color.Blue * 0.8f;
			this._scale = 0.65f;

			// No shuffle or re-layout follows, so pieces keep these positions and fade in in list
			// order.
			this.AnchorControl(_shuffled[0], "0", _scale, 0, -276, -93, "20324_ponte");
			this.AnchorControl(_shuffled[1], "1", _scale, 0, -138, -222, "20324_boa");
			this.AnchorControl(_shuffled[2], "2", _scale, 0, 14, -99, "20324_tir");
			this.AnchorControl(_shuffled[3], "3", _scale, 0, 128, -228, "20324_cane");
			this.AnchorControl(_shuffled[4], "4", _scale, 0, 256, -113, "20324_treno");

			this.AnchorControl(_ordered[0], "3_0", 1, 0, _PosX[0], _PosY[0], "buttonDown");
			this.AnchorControl(_ordered[1], "1_1", 1, 0, _PosX[1], _PosY[0], "buttonDown");
			this.AnchorControl(_ordered[2], "2_2", 1, 0, _PosX[2], _PosY[0], "buttonDown");
			this.AnchorControl(_ordered[3], "0_3", 1, 0, _PosX[3], _PosY[0], "buttonDown");
			this.AnchorControl(_ordered[4], "4_4", 1, 0, _PosX[4], _PosY[0], "buttonDown");

			base.LayoutControls();

		}
	}
}
