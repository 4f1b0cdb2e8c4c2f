/*
 * A tangram stage that only supplies data to RootStageT011. The constructor sets five pieces and a
 * scale of 0.88, and sizes the piece configuration array to the piece count. Initialize sets the
 * music and background before the base setup. LoadControls fills _tangramConfig with one
 * semicolon-separated row per piece, then calls the base LoadControls.
 */
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input.Touch;

namespace GalveVel.Kids.View
{
    public class StageT011C : RootStageT011
    {
        #region Constructors

        public StageT011C(GameDirector director)
            : base(director)
        {
            // The five rows in _tangramConfig match this count, and _piecesConfig below is sized
            // from it, so both must change together.
            _pieceCount = 5;
            _scale = 0.88f;
            _piecesConfig = new PieceConfig[_pieceCount];
        }

        #endregion

        #region Member Variables

        #endregion

        #region Public Methods

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme";
            this.BackgroundImage = "Chapters/Tangram01/Backgrounds/back6";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            // Each string is one piece with fields separated by ';' and padded with spaces. The
            // trailing numeric runs differ in length: 12 values in the first row, 8 in the third
            // and 10 in the others.
            _tangramConfig = new string[] 
            {
                "201pezzo61;    -330; 200;      0.84; -26.32;       -1.4975;        000; 255; 033;      0;  533;0;620;0;664;150;653;227;518;234;497;25",
                "201pezzo62;    -133; 208;      6.32; -198.7;       -0.8636;        255; 255; 000;      0;  714;0;904;141;819;212;746;172;663;44",
                "201pezzo63;     100; 221;      5.74; -120.4;       -0.3097;        255; 000; 184;      0;  714;208;936;260;907;351;684;293",
                "201pezzo64;     226; 140;      1.28; -254.7;       -3.1185;        000; 086; 255;      0;  583;371;583;409;496;467;391;467;349;421",
                "201pezzo65;     331; 231;      19.5;  65.00;        2.6617;        255; 000; 199;      0;  809;350;843;372;845;507;756;495;679;424"
            };
            
            base.LoadControls();
        }

        #endregion

        #region Protected Methods

        #endregion
    }
}
