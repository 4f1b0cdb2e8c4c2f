/*
 * Adds nothing to RootStageM01: the constructor hands the director to the base, and all behaviour
 * comes from that class.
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
using Microsoft.Xna.Framework.Input.Touch;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
    public class RootStageH01b : RootStageM01
    {      
        public RootStageH01b(GameDirector director)
        : base(director)
        {
        }
    }
}
