/*
 * Declares a view class deriving from RootStage214a with only a constructor forwarding the
 * director, so it keeps that base's NumberToString lookup and its goal check that always continues
 * play.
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
    public class RootStage2141a : RootStage214a
    {
        #region Constructors

        public RootStage2141a(GameDirector director)
            : base(director)
        {
        }
        #endregion
    }
}
