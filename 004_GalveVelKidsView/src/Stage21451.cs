/*
 * Sets up the comparison stage with its background, music and the three symbol image names, then
 * lays out the grid: four label columns over five fixed rows, a dock column between each pair, and
 * all three symbol buttons stacked on one spot where NewOperator shows only one at a time.
 */
using GalveVel.Core.UI;
using Microsoft.Xna.Framework.Input.Touch;
using GalveVel.Core.Logic;
using GalveVel.Kids.Logic;
using GalveVel.Core.Helpers;
using GalveVel.Core.View;
using GalveVel.Kids.UI;
using GalveVel.Kids.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using GalveVel.Core.Logic.Easing;
using Microsoft.Xna.Framework.Input;

namespace GalveVel.Kids.View
{
    public class Stage21451 : RootStage2145
    {
        #region Fields

        protected string _backgroundFileName;

        #endregion

        #region Constructor

        public Stage21451(GameDirector director)
            : base(director)
        {
            _backgroundFileName = "Chapters/Chapter14/Backgrounds/back_21451";
        }
		
        #endregion

        #region Public Methods

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundImage = _backgroundFileName;
            this.BackgroundMusic = "main_theme";
            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            // Must be set before base.LoadControls, which reads these names for the docks and
            // symbol buttons; the order is less, equal, greater, matching the result index.
            _operatorName = new string[]
            { 
                "21451_minore", "21451_uguale", "21451_maggiore"
            };

            base.LoadControls();
        }

        public override void Prepare()
        {
            // First star highlight; the base Update spawns the second one after its countdown.
            Particles.Spawn("highlight0", "StarHighlight", GameUI.ToAbsolute(new Vector2(140, 40)));
            base.Prepare();
        }

        protected override void LayoutControls()
        {
            // Set here because the base class scales every label, dock, tutorial board and symbol
            // by _scale.
            _scale = 0.65f;

            //Set operator position
            float[] anchorX = { -234f, 236 };

            // Label x anchors for the four columns and y anchors for the five rows; each dock x
            // (-234, 236) sits between its pair's two columns.
            float[] anchorX2 = { -304f, -159f, 165f, 309f};
            float[] anchorY2 = { -143f, -43f, 52f, 150f, 249f};

            for (int i = 0; i < _row; i++)
            {
                for (int j = 0; j < _column; j++)
                {
                    this.AnchorControl(_elements[i, j], _scale * 0.9f, anchorX2[j], anchorY2[i]);
                }
            }

            for (int i = 0; i < _row; i++)
            {
                for (int j = 0; j < _column / 2; j++)
                {
                    this.AnchorControl(_operationDock[i, j], _scale, anchorX[j], anchorY2[i]);
                }
            }

            for (int j = 0; j < 3; j++)
            {
                // All three symbols share the spot above the grid, the same spot where the
                // tutorial board is first anchored.
                this.AnchorControl(_operator[j], _scale * 0.8f, 0, -212);
                this._operator[j].ImageColor = Color.Fuchsia;
            }

            base.LayoutControls();
        }

        #endregion

    }

}
