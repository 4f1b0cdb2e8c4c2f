/*
 * Sets up one word-search puzzle on RootStage2221. Initialize picks the circus music, this
 * puzzle's background and the WRDSRCH.19 localization context. LoadControls reads a word list and
 * a letter grid through Localization and sets the glow and letter colors. Each method fills its
 * fields before calling the base version, so the values are already assigned when the base runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using System;

using GalveVel.Core.View;
using GalveVel.Core.Input;
using GalveVel.Kids.View;
using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
	public class Stage22219 : RootStage2221
	{
		public Stage22219(GameDirector director)
			: base(director) {
			
		}

		#region Public Methods

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings) {

			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter22/Backgrounds/back_22219";

			this.Localization.SetContext("WRDSRCH.19");

			base.Initialize(controllingPlayer,settings);

		}

		public override void LoadControls()
		{
			_glowImg = "circle";
			_wordImg = "2221_poligono";

			// Multiplying by 0.8 scales alpha as well, giving 204,204,0,204; the intersect color
			// sits about halfway between this and the orange selected color.
			_glowColor = Color.Yellow * 0.8f;
			_glowSelectedColor = new Color(255,167,0);
			_glowColorIntersect = Color.Lerp(_glowColor, _glowSelectedColor, 0.5f);
			_selectedLetterColor = Color.White;
			_normalLetterColor = Color.White;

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
					// Cell (i, j) takes the first character of token i*_count+j, row by row; with
					// _count 10, cell (2,3) reads token 23.
					_letterMatrix[i, j] = tmpLetters[(i * _count) + j][0];

				}
			}

			base.LoadControls();
		}

		#endregion

	}
}
