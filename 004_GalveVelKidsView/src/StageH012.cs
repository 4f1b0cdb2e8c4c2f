/*
 * RootStageH012 fixes card settings in its constructor, including a pair count of 10. StageH0121
 * sets the background colour, image and music in Initialize, and builds _hideCard and the card
 * name list in LoadControls before calling base.LoadControls.
 */
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
    public class RootStageH012 : RootStageH01b
    {
        public RootStageH012(GalveVel.Core.View.GameDirector director)
         : base(director) 
        {
            _showCardsDuration = 6.0f;

            _rightPairEffect = "StarsRed";
            _scale = 0.8863636f;
            _totalPair = 10;
        }
    }

    public class StageH0121 : RootStageH012
    {
        public StageH0121(GalveVel.Core.View.GameDirector director) : base(director) { }

        public override void Initialize(Microsoft.Xna.Framework.PlayerIndex? controllingPlayer, GalveVel.Core.View.ViewSettings settings)
        {
            BackgroundColor = Microsoft.Xna.Framework.Color.Orange;
            BackgroundImage = "Chapters/Shapes01/Backgrounds/back_memory";
            BackgroundMusic = "main_theme_piano";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _hideCard = "shapes_retroCarta";
            _cardsName = "";
            // _cardsName becomes one string of ten names, shapes_img1 to shapes_img9 and then
            // shapes_imgA, each followed by a comma, including after the last. The ten names match
            // the _totalPair of 10.
            char[] c = new char[] { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A' };
            for (int i = 0; i < 10; i++)
                _cardsName += "shapes_img" + c[i] + ",";

            base.LoadControls();
        }
    }
}
