/*
 * Configures a RootStage2071 puzzle for this stage. Initialize sets its background and music
 * first, and LoadControls fills in the grid size (3 by 4), the per-row image names and the
 * full-picture name before the base LoadControls runs.
 */
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
	public class Stage20716: RootStage2071
	{
		#region Constructors...

		public Stage20716(GameDirector director)
			: base(director)
		{
		}

		#endregion

		#region Inherited methods...

		/// <summary>
		/// Called when the stage needs to be initialized.
		/// </summary>
		public override void Initialize(
            PlayerIndex? controllingPlayer,
            ViewSettings settings)
		{							
			this.BackgroundImage = "Chapters/Chapter07/Backgrounds/back_20716";
			this.BackgroundMusic = "main_theme_piano";

			base.Initialize(controllingPlayer, settings);
		}

		/// <summary>
		/// Called when the stage needs to load its graphic assets.
		/// </summary>
		public override void LoadControls()
		{	
			// Must be set before base.LoadControls, which runs at the end of this method.
			_row = 3;
			_column = 4;

			// Three rows of four comma-separated names, in grid order.
			_puzzleConfig = new string[] 
			{ 
			"20716_34_00,20716_34_01,20716_34_02,20716_34_03",
			"20716_34_10,20716_34_11,20716_34_12,20716_34_13",
			"20716_34_20,20716_34_21,20716_34_22,20716_34_23"
			};

			_puzzleFullName = "20716_full";

			base.LoadControls();
		}

		#endregion
	}
}
