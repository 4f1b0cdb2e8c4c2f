/*
 * A derived stage that passes its director straight to RootStage214a and adds no behaviour.
 */
using Microsoft.Xna.Framework;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.UI;


namespace GalveVel.Kids.View
{
    public class RootStage2144 : RootStage214a
    {
        public RootStage2144(GameDirector director)
            : base(director)
        {
        }        
    }
}
