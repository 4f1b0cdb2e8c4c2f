/*
 * Lays out four-item matching stages: four elements go in a top row and four shadows in a bottom
 * row, over a stage-specific background with the main theme playing. Each StageNNNNN subclass sets
 * its background in Initialize. In LayoutControls it anchors its elements and shadows with ids "0"
 * to "3", scale 0.65 and named assets, fills _PosX and _PosY with its column and row coordinates,
 * and then calls RootStage2014.LayoutControls. That base method shuffles both arrays independently
 * and anchors them again onto the column grid before handing on to RootStage201.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalveVel.Core.Helpers;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
	public class RootStage2014 : RootStage201
	{
		/// <summary>
		/// Column x coordinates, one per slot, filled by each subclass's LayoutControls before it
		/// calls the base. They are read with indexes 0 to _totalMatches - 1, so at least four
		/// entries are needed.
		/// </summary>
		protected float[] _PosX;
		/// <summary>
		/// Row y coordinates: index 0 is the elements' row and index 1 the shadows' row.
		/// </summary>
		protected float[] _PosY;
		public RootStage2014(GameDirector director)
			: base(director)
		{
			// Four pairs per stage; both shuffles and the layout loop index with this count.
			_totalMatches = 4;
			_scale = 0.65f;
		}


		#region GameControl Members

		/// <summary>
		/// Must be reached only after a subclass has set _PosX and _PosY, because the layout loop
		/// below indexes both arrays.
		/// </summary>
		protected override void LayoutControls()
		{
			ButtonFrame BufCart;

			//shuffle match
			for (int i = 0; i < 10; i++)
			{
				int a = Randomizer.RandomInt(0, _totalMatches - 1);
				int b = Randomizer.RandomInt(0, _totalMatches - 1);
				BufCart = this._shadows[a];
				_shadows[a] = _shadows[b];
				_shadows[b] = BufCart;
			}
			//shuffle element
			for (int i = 0; i < 10; i++)
			{
				int a = Randomizer.RandomInt(0, _totalMatches - 1);
				int b = Randomizer.RandomInt(0, _totalMatches - 1);
				BufCart = this._elements[a];
				_elements[a] = _elements[b];
				_elements[b] = BufCart;
			}
			
			
			// Slot i gets column _PosX[i] in both rows. For example, in Stage20141 slot 2 puts an
			// element at (100, -146) and a shadow at (100, 160).
			for (int i = 0; i < _totalMatches; i++)
			{
				this.AnchorControl(_elements[i], _scale, _PosX[i], _PosY[0]);
				this.AnchorControl(_shadows[i], _scale, _PosX[i], _PosY[1]);
			}	

			// Runs after the re-anchoring, so RootStage201 works on the shuffled arrays.
			base.LayoutControls();
		}
		#endregion

		/// <summary>
		/// Plays the "201_popup" sound and spawns a "PopUp" particle in front, at the control's
		/// center converted with GameUI.ToAbsolute.
		/// </summary>
		private void PopUpItem(GameControl me)
		{
			Audio.Play("201_popup");
			Particles.Spawn("PopUp", "Spawn2", GameUI.ToAbsolute(me.Rectangle.Center), Vector2.Zero, 0.0f, 0.1f, ParticlePosition.Front);
		}
	}


	public class Stage20141 : RootStage2014
	{
		public Stage20141(GameDirector director)
			: base(director)
		{
		}

		/// <summary>
		/// Assigns this stage's background and music first, then hands over to base.Initialize.
		/// </summary>
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = @"Chapters/Chapter01/Backgrounds/back_20141";
			this.BackgroundMusic = "main_theme";
			
			// Complete initialization
			base.Initialize(controllingPlayer, settings);
		}

		#region GameView Members

		/// <summary>
		/// Anchors each named element and shadow asset at a starting position, then sets the grid
		/// arrays. base.LayoutControls then shuffles the controls and anchors them again at _PosX
		/// and _PosY.
		/// </summary>
		protected override void LayoutControls()
		{

			_scale = 0.65f;
			//valori posizionamento
			this.AnchorControl(_elements[0], "0", _scale, 0.0f, 312, -149, "20144_cavallo0");
			this.AnchorControl(_elements[1], "1", _scale, 0.0f, 105, -147, "20144_cavallo1");
			this.AnchorControl(_elements[2], "2", _scale, 0.0f, -326, -146, "20144_cavallo2");
			this.AnchorControl(_elements[3], "3", _scale, 0.0f, -113, -145, "20144_cavallo3");

			this.AnchorControl(_shadows[0], "0", _scale, 0.0f, -321, 160, "20144_ombra_cavallo0");
			this.AnchorControl(_shadows[1], "1", _scale, 0.0f, -109, 159, "20144_ombra_cavallo1");
			this.AnchorControl(_shadows[2], "2", _scale, 0.0f, 107, 161, "20144_ombra_cavallo2");
			this.AnchorControl(_shadows[3], "3", _scale, 0.0f, 322, 160, "20144_ombra_cavallo3");
			
			
			// Must be assigned before base.LayoutControls below, which indexes both arrays.
			_PosX = new float[] { -318, -113, 100, 322 };
			_PosY = new float[] { -146, 160 };

			base.LayoutControls();
		}

		#endregion
	}

	public class Stage20142 : RootStage2014
	{
		public Stage20142(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = @"Chapters/Chapter01/Backgrounds/back_20142";
			this.BackgroundMusic = "main_theme";
			
			// Complete initialization
			base.Initialize(controllingPlayer, settings);
		}

		#region GameView Members

		protected override void LayoutControls()
		{
			_scale = 0.65f;
			//valori posizionamento
			this.AnchorControl(this._elements[0], "0", _scale, 0.0f, 96, -121, "20143_torta0");
			this.AnchorControl(this._elements[1], "1", _scale, 0.0f, 310, -121, "20143_torta1");
			this.AnchorControl(this._elements[2], "2", _scale, 0.0f, -110, -118, "20143_torta2");
			this.AnchorControl(this._elements[3], "3", _scale, 0.0f, -322, -124, "20143_torta3");

			this.AnchorControl(this._shadows[0], "0", _scale, 0.0f, -318, 170, "20143_ombra_torta0");
			this.AnchorControl(this._shadows[1], "1", _scale, 0.0f, -107, 169, "20143_ombra_torta1");
			this.AnchorControl(this._shadows[2], "2", _scale, 0.0f, 103, 176, "20143_ombra_torta2");
			this.AnchorControl(this._shadows[3], "3", _scale, 0.0f, 322, 166, "20143_ombra_torta3");
			
			
			// Columns are -318, -107, 103 and 322, with elements at y -121 and shadows at y 170.
			_PosX = new float[] { -318, -107, 103, 322 };
			_PosY = new float[] { -121, 170 };

			base.LayoutControls();
		}

		#endregion
	}

	public class Stage20143 : RootStage2014
	{
		public Stage20143(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = @"Chapters/Chapter01/Backgrounds/back_20143";
			this.BackgroundMusic = "main_theme";
			
			// Complete initialization
			base.Initialize(controllingPlayer, settings);
		}

		#region GameView Members

		protected override void LayoutControls()
		{
			_scale = 0.65f;
			//valori posizionamento
			this.AnchorControl(this._elements[1], "1", _scale, 0.0f, -301, -164, "20142_dinosauro1");
			this.AnchorControl(this._elements[2], "2", _scale, 0.0f, -106, -164, "20142_dinosauro2");
			this.AnchorControl(this._elements[0], "0", _scale, 0.0f, 95, -171, "20142_dinosauro0");
			this.AnchorControl(this._elements[3], "3", _scale, 0.0f, 308, -150, "20142_dinosauro3");

			this.AnchorControl(this._shadows[0], "0", _scale, 0.0f, -318, 153, "20142_ombra_dinosauro0");
			this.AnchorControl(this._shadows[1], "1", _scale, 0.0f, -98, 164, "20142_ombra_dinosauro1");
			this.AnchorControl(this._shadows[2], "2", _scale, 0.0f, 110, 145, "20142_ombra_dinosauro2");
			this.AnchorControl(this._shadows[3], "3", _scale, 0.0f, 311, 142, "20142_ombra_dinosauro3");
			
			
			_PosX = new float[] { -301, -106, 95, 308 };
			_PosY = new float[] { -160, 160 };

			base.LayoutControls();
		}

		#endregion
	}

	public class Stage20144 : RootStage2014
	{
		public Stage20144(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = @"Chapters/Chapter01/Backgrounds/back_20144";
			this.BackgroundMusic = "main_theme";
			
			// Complete initialization
			base.Initialize(controllingPlayer, settings);
		}

		#region GameView Members

		protected override void LayoutControls()
		{

			_scale = 0.65f;
			//valori posizionamento
			this.AnchorControl(this._elements[0], "0", _scale, 0.0f, -108, -118, "20141_cavaliere0");
			this.AnchorControl(this._elements[1], "1", _scale, 0.0f, 109, -129, "20141_cavaliere1");
			this.AnchorControl(this._elements[2], "2", _scale, 0.0f, 322, -128, "20141_cavaliere2");
			this.AnchorControl(this._elements[3], "3", _scale, 0.0f, -326, -121, "20141_cavaliere3");

			this.AnchorControl(this._shadows[0], "0", _scale, 0.0f, -318, 170, "20141_ombra_cavaliere0");
			this.AnchorControl(this._shadows[1], "1", _scale, 0.0f, -113, 162, "20141_ombra_cavaliere1");
			this.AnchorControl(this._shadows[2], "2", _scale, 0.0f, 100, 165, "20141_ombra_cavaliere2");
			this.AnchorControl(this._shadows[3], "3", _scale, 0.0f, 322, 166, "20141_ombra_cavaliere3");
			
			
			// Same columns as Stage20141; only the rows differ, with -129 for elements and 165 for
			// shadows.
			_PosX = new float[] { -318, -113, 100, 322 };
			_PosY = new float[] { -129, 165 };


			base.LayoutControls();
		}

		#endregion
	}
}
