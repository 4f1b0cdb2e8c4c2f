/*
 * Builds a stage on RootStageS042 that supplies twenty image names in its constructor and a
 * background and music track at Initialize, inheriting everything else, including the
 * _clockDuration of 45 set by RootStageS04b.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class StageS0421 : RootStageS042
	{
        public StageS0421(GameDirector director) : base(director)
        {
            // Assigned after every base constructor has run, so this array replaces any one they
            // set.
            _images = new string[20] {
                "stickers_aereo",
                "stickers_autobus",
                "stickers_barca",
                "stickers_bicicletta",
                "stickers_calze",
                "stickers_camicia",
                "stickers_camion",
                "stickers_cintura",
                "stickers_corriera",
                "stickers_furgone",
                "stickers_gonna",
                "stickers_macchina",
                "stickers_maglietta",
                "stickers_nave",
                "stickers_pantaloni",
                "stickers_scarpe",
                "stickers_sciarpa",
                "stickers_stivali",
                "stickers_top",
                "stickers_treno"
            };
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Set before base.Initialize so both are already in place when the base method runs.
			BackgroundImage = "Chapters/Stickers04/Backgrounds/back_S041D";
			BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}
	}
}
