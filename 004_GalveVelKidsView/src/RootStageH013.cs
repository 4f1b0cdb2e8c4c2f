/*
 * Two stages that only configure the RootStageH01c chain. RootStageH013 passes the director
 * through unchanged. StageH0131 sets _gateX and _scale in its constructor, then in Initialize
 * picks the background, music, IsLandscape off and the sprite names before calling
 * base.Initialize.
 */
using GalveVel.Kids.Logic;
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
    public class RootStageH013 : RootStageH01c
    {
        public RootStageH013(GalveVel.Core.View.GameDirector director) : base(director) { }
    }

    public class StageH0131 : RootStageH01c
    {
        public StageH0131(GalveVel.Core.View.GameDirector director) : base(director)
        {
            _gateX = -451f;
            _scale = 0.87f;
        }

        public override void Initialize(Microsoft.Xna.Framework.PlayerIndex? controllingPlayer, GalveVel.Core.View.ViewSettings settings)
        {
            BackgroundImage = "Chapters/Shapes01/Backgrounds/back_shapes";
            BackgroundMusic = "main_theme_piano";

            IsLandscape = false;

            _foodName = new string[] { "shapes_oggetto1", "shapes_oggetto2", "shapes_oggetto3", "shapes_oggetto4", "shapes_oggetto5", "shapes_oggetto6" };
            // _varietyCount follows the array length (6 here), so adding or removing a sprite name
            // keeps the count in step.
            _varietyCount = _foodName.Length;
            _gateName = "shapes_buco";
            _catcherName = "shapes_vassoio";

            base.Initialize(controllingPlayer, settings);
        }
    }
}
