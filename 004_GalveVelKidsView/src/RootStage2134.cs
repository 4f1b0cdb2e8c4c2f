/*
 * Declares a view class deriving from RootStage213 that adds only a constructor passing the
 * director on, so its behavior is what RootStage213 provides; Stage21341 derives from it.
 */
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GalveVel.Kids.View
{
    public class RootStage2134 : RootStage213
    {
        public RootStage2134(GameDirector director)  : base(director)
        {

        }
    }
}
