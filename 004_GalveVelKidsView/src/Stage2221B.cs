/*
 * Defines one word-search puzzle on RootStage2221 with the WRDSRCH.1B localization context, a
 * yellow glow that turns cyan when selected, and its own background image. Music, background and
 * context are set before base.Initialize, and colors, words and grid before base.LoadControls.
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
    public class Stage2221B : RootStage2221
    {
        public Stage2221B(GameDirector director)
            : base(director) {
			
		}

		#region Public Methods

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings) {

			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter22/Backgrounds/back_2221B";

			// The sibling stages read the same resource keys 222_Words and 222_Matrix and differ
			// here in the context name they set.
			this.Localization.SetContext("WRDSRCH.1B");

			base.Initialize(controllingPlayer,settings);

		}

		public override void LoadControls()
		{
			_glowImg = "circle";
			_wordImg = "2221_poligono";

			_glowColor = Color.Yellow * 0.8f;
			_glowSelectedColor = new Color(0, 222, 223);
			// A halfway blend of the scaled yellow 204,204,0,204 and 0,222,223 comes out near
			// 102,213,111, with alpha near 230.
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
					// Row-major fill: tokens 0 to _count-1 form the first row and the next _count
					// tokens the second; only each token's first character is kept.
					_letterMatrix[i, j] = tmpLetters[(i * _count) + j][0];

				}
			}

			base.LoadControls();
		}

		#endregion

    }
}
