/*
 * Word-search puzzle on RootStage2222 with a green glow scheme and dark-blue letters that turn
 * blue when selected, drawn over back_22224 under the WRDSRCH.24 context. All fields are set
 * before the base Initialize and LoadControls run.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using GalveVel.Core.View;
using GalveVel.Core.Input;
using GalveVel.Kids.View;
using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
    public class Stage22224 : RootStage2222
    {
        public Stage22224(GameDirector director)
			: base(director) {
			
		}

		#region Public Methods

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings) {

			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter22/Backgrounds/back_22224";

			this.Localization.SetContext("WRDSRCH.24");

			base.Initialize(controllingPlayer,settings);

		}

		public override void LoadControls()
		{
			_glowImg = "circle";
			_wordImg = "2221_poligono";

			// The 0.8 factor applies to every channel, so green and alpha drop to 204 and red to
			// about 85.
			_glowColor = new Color(106, 255, 0) * 0.8f;
			_glowSelectedColor = Color.ForestGreen;
			_glowColorIntersect = Color.Lerp(_glowColor, _glowSelectedColor, 0.5f);
			_selectedLetterColor = Color.Blue;
			// This stage alone in the group draws unselected letters in a color other than white.
			_normalLetterColor = Color.DarkBlue;


			string[] tmpWords = this.Localization.GetResource<string>("222_Words").Split(new char[] { ',' });
			foreach (string word in tmpWords)
			{
				_wordToFind.Add(word);
			}

			string[] tmpLetters = this.Localization.GetResource<string>("222_Matrix").Split(new char[] { ',' });

			_letterMatrix = new char[_count, _count];
			for (int i = 0; i < _count; i++)
			{
				for (int j = 0; j < _count; j++)
				{
					// Cell (i, j) gets the first character of token i*_count+j, so cell (0,
					// _count-1) is token _count-1 and cell (1,0) comes next.
					_letterMatrix[i, j] = tmpLetters[(i * _count) + j][0];

				}
			}

			base.LoadControls();
		}

		#endregion

    }
}
