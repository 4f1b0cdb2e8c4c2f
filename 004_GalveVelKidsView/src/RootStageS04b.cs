/*
 * Subclasses RootStageS01b only to change _clockDuration for itself and its subclasses.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class RootStageS04b : RootStageS01b
	{
        public RootStageS04b(GameDirector director) : base(director)
        {
            // Runs after the base constructor, so 45 replaces any value set there.
            _clockDuration = 45f;
        }
    }
}
