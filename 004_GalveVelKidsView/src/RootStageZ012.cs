/*
 * Adds nothing beyond its base: the constructor only passes the director to RootStageZ01b, so
 * stages derived from it get that class's music and end-particle setting unchanged.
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
using Microsoft.Xna;

namespace GalveVel.Kids.View
{
	public class RootStageZ012
		: RootStageZ01b
	{
        #region Constructors

        public RootStageZ012(GameDirector director)
            : base(director)
        {

        }

        #endregion
    }
}
