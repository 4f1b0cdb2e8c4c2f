/*
 * Sets up one guessing round: fourteen kid codes plus a shared base image, three images per
 * feature row, a shuffled card order and a randomly chosen target code. All of this is in place
 * before the base LoadControls builds the controls from it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Core.Logic;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
	public class Stage20811 : RootStage2081
	{
		public Stage20811(GameDirector director)
			: base (director) 
		{
            this._backgroundFilename = "Chapters/Chapter08/Backgrounds/back_20811";
            // _kidsCount is already 14 here because the base constructors have run, so every card
            // starts shown.
            this._showedImage = _kidsCount;
        }

        public override void Initialize(Microsoft.Xna.Framework.PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundImage = this._backgroundFilename;

            BackgroundMusic = "main_theme";
            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            // Each code has four digits, one per feature row below, and each digit stays within
            // the three images of its row. The last entry, at index _kidsCount, is the base image
            // all cards share.
            this._kidsName = new string[] {
                "208_0020",
                "208_0101",
                "208_0110",
                "208_0201",
                "208_0220",
                "208_1012",
                "208_1022",
                "208_1201",
                "208_1112",
                "208_2000",
                "208_2012",
                "208_2021",
                "208_2120",
                "208_2221",
                "208_cartaGirata"
            };
            this._featuresName = new string[] {
                "208_capelli_0,208_capelli_1,208_capelli_2",
                "208_tshirt_0,208_tshirt_1,208_tshirt_2",
                "208_panta_0,208_panta_1,208_panta_2",
                "208_scarpe_0,208_scarpe_1,208_scarpe_2"
            };

            // Twenty random swaps among indices 0 to _kidsCount - 1 shuffle the cards; index
            // _kidsCount is never drawn, so the shared base image stays last.
            for (int i = 0; i < 20; i++)
            {
                int first = Randomizer.RandomInt(0, this._kidsCount - 1);
                int second = Randomizer.RandomInt(0, this._kidsCount - 1);

                string tmp = this._kidsName[first];
                this._kidsName[first] = this._kidsName[second];
                this._kidsName[second] = tmp;
            }

            // The target is picked from the shuffled kids and stored as a bare code, e.g.
            // "208_1012" becomes "1012".
            this._rightKid = this._kidsName[Randomizer.RandomInt(0, this._kidsCount - 1)].Split('_')[1];
            this._hintName = "208_domanda";

            base.LoadControls();
        }
        
	}
}
