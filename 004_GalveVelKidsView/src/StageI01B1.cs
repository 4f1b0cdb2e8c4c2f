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
    Stage I-1.B-1
    type: cabriolet
    name: buchi (abstract)
    total-attempts: 4
*/

namespace GalveVel.Kids.View
{
    /// <summary>
    /// The first stage of games.
    /// </summary>
    public class StageI01B1 : RootStageI0B1
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StageI01B1"/> class.
        /// </summary>
        /// <param name="director">The game director.</param>
        public StageI01B1(GameDirector director)
            : base(director)
        {
        }
    }
}
