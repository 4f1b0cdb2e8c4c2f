/*
 * Empty abstract base class for game levels, adding no members.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.Data;
using GalveVel.Core.UI;
using GalveVel.Core.View;

namespace GalveVel.Core.Logic
{
    public abstract class GameLevel
    {
		public GameLevel()
			: base()
		{
		}
    }
}
