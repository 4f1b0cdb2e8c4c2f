/*
 * Subclass of RootStageS01a whose constructor only sets _totalMatches to 5 and _scale to 0.65.
 */
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
    public class RootStageS011 : RootStageS01a
    {
        public RootStageS011(GalveVel.Core.View.GameDirector director)
         : base(director)
        {
            _totalMatches = 5;
            _scale = 0.65f;
        }
    }
}
