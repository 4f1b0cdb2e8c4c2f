using GalveVel.Core.View;
using GalveVel.Core.Input;

using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
	/// <summary>
	/// Stage with the sweets conveyor, setting the
	/// background, the music and the images used.
	/// </summary>
	public class Stage21141 : RootStage2114
	{
		//*****************************************************************************
		// Constructors
		//*****************************************************************************

		public Stage21141(GameDirector director)
			: base(director)
		{

		}

		//*****************************************************************************
		// Methods
		//*****************************************************************************

		/// <summary>
		/// Initializes this view.
		/// </summary>
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Per-stage assets; the base class reads every field set here during LoadControls.
			this.BackgroundImage = "Chapters/Chapter11/Backgrounds/back_21141";
			this.BackgroundMusic = "main_theme_piano";
			this.IsLandscape = false;

			// Must match the number of names assigned below; the base class draws random indexes
			// from 0 to this value minus 1.
			this._varietyCount = 5;
			this._foodName = new string[this._varietyCount];

			this._foodName[0] = "2114_crostata";
			this._foodName[1] = "2114_gelato";
			this._foodName[2] = "2114_ciambella";
			this._foodName[3] = "2114_muffin";
			this._foodName[4] = "2114_torta";
			
			// Image names for the gates and the tray; they must be set before base.Initialize
			// triggers control loading.
			this._gateName = "2114_bocchetta";
			this._catcherName = "2114_vassoio";

			// Always call superclass' implementation
			base.Initialize(controllingPlayer, settings);
		}
	}
}
