/*
 * Plays the RootStageI01g card-matching setup with circus background music. The music is set
 * before the inherited Initialize, which then adds the background image and runs the base.
 */
using GalveVel.Core;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
    public class StageI0171 : RootStageI071
    {
        #region Constructors

        public StageI0171(GameDirector director)
            : base(director)
        {
        }

        #endregion

        #region Public Methods

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundMusic = "main_theme_circus";
            base.Initialize(controllingPlayer, settings);
        }

        #endregion
    }
}
