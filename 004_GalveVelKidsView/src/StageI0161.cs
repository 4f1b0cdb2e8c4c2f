/*
 * Memory stage built on RootStageI061 that sets BackgroundMusic to a circus theme, then calls the
 * inherited Initialize, which assigns BackgroundMusic again before loading.
 */
using System;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
    public class StageI0161 : RootStageI061
    {
        public StageI0161(GameDirector director)
            : base(director)
        {
        }

        public override void Initialize(Nullable<Microsoft.Xna.Framework.PlayerIndex> controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            base.Initialize(controllingPlayer, settings);   
        }
    }
}
