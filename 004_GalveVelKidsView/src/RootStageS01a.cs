/*
 * Passes the director straight to RootStage201 and declares no members of its own. It is the
 * shared base for stages such as RootStageS011.
 */
using GalveVel.Kids.Logic;
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;
using GalveVel.Core.Render;
using GalveVel.Core.Logic;
using GalveVel.Core.Input;
using GalveVel.Core.UI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
    public class RootStageS01a : RootStage201
    {           
        public RootStageS01a(GameDirector director)
        : base(director)
        {       
        }
    }
}
