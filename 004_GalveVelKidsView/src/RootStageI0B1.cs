using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Input;
using GalveVel.Core.IO;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
    /// <summary>
    /// The stage I-1.B root.
    /// </summary>
    public class RootStageI0B1 : RootStageI01k
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RootStageI0B1"/> class.
        /// </summary>
        /// <param name="director">The game director.</param>
        public RootStageI0B1(GameDirector director)
            : base(director)
        {
        }
    }
}
