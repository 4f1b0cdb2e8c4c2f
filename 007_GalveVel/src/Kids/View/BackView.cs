/*
 * Adds no members to GameView; KidsGame checks for this type so it can skip loading the startup
 * views.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core;
using GalveVel.Core.UI;

using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
    public class BackView : GameView
    {
        public BackView(GameDirector director)
            : base(director)
        {
        }
    }
}
