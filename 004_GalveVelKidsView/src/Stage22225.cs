/*
 * Puzzle on RootStage2222 with the WRDSRCH.25 context and back_22225 background, using the same
 * yellow-to-orange glow and white letters as Stage22219. Found words reveal their buttons through
 * the base class; this file only sets fields and calls the base methods last.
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
    public class Stage22225 : RootStage2222
    {
        public Stage22225(GameDirector director)
			: base(director) {
			
		}

		#region Public Methods

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings) {

			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter22/Backgrounds/back_22225";

			this.Localization.SetContext("WRDSRCH.25");

			base.Initialize(controllingPlayer,settings);

		}

		public override void LoadControls()
		{
			_glowImg = "circle";
			_wordImg = "2221_poligono";

			_glowColor = Color.Yellow * 0.8f;
			_glowSelectedColor = new Color(255,167,0);
			// The blend comes out near 230,186,0 with alpha near 230, halfway between
			// 204,204,0,204 and 255,167,0.
			_glowColorIntersect = Color.Lerp(_glowColor, _glowSelectedColor, 0.5f);
			_selectedLetterColor = Color.White;
			_normalLetterColor = Color.White;

			string[] tmpWords = this.Localization.GetResource<string>("222_Words").Split(new char[] { ',' });
			// Each token becomes an entry in _wordToFind, which RootStage2222 shrinks as matching
			// words are completed.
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
					// The matrix resource must hold at least _count*_count tokens.
					_letterMatrix[i, j] = tmpLetters[(i * _count) + j][0];

				}
			}

			base.LoadControls();
		}

		#endregion

    }
}
