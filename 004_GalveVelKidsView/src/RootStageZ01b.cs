/*
 * Sets up the stages below it on top of RootStage2063. The constructor turns on end particles, and
 * Initialize picks the background music before handing over to the base initialization.
 */
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Core.Render;
using GalveVel.Core.Helpers;
using GalveVel.Kids;
using GalveVel.Kids.UI;
using GalveVel.Kids.View;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
	public class RootStageZ01b
		: RootStage2063
	{
        #region Constructors

        public RootStageZ01b(GameDirector director)
            : base(director)
        {
            // Set in the constructor body, so a derived constructor, whose body runs afterwards,
            // can still change it.
            this._doEndParticles = true;
        }

        #endregion

        #region Public Methods

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // Set the background music
            this.BackgroundMusic = "main_theme";

            // Initialize base class
            base.Initialize(controllingPlayer, settings);
        }
        #endregion
    }
}
