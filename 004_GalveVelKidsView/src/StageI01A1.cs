using Android.Content;
using Android.Runtime;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using GalveVel.Core;
using GalveVel.Core.IO;
using GalveVel.Core.Helpers;
using GalveVel.Core.View;

/* 
    Stage I-1.A-1
    type: cabriolet
    name: O peixe da Wee (abstract)
    total-attempts: 64
*/

namespace GalveVel.Kids.View
{
    /// <summary>
    /// The first stage of games.
    /// </summary>
    public class StageI01A1 : RootStageI0A1
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StageI01A1"/> class.
        /// </summary>
        /// <param name="director">The game director.</param>
        public StageI01A1(GameDirector director)
            : base(director)
        {
        }

        /// <summary>
        /// Initializes this instance. You can here initialize basic stuff.
        /// </summary>
        /// <param name="controllingPlayer">Not used for now.</param>
        /// <param name="settings">Additional settings to initialize the stage.</param>
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundImage = "Chapters/CompilationA/Backgrounds/back_21321";
            this.BackgroundMusic = "main_theme";

            // Background image and music are set before the base call so they are already in place
            // when the base initialization runs.
            base.Initialize(controllingPlayer, settings);
        }
    }
}
