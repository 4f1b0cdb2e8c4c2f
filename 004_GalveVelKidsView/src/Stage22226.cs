/*
 * Word-search puzzle on RootStage2222 with the WRDSRCH.26 context, the back_22226 background, a
 * yellow glow that turns cyan when selected, and yellow highlighted letters. Initialize and
 * LoadControls assign their fields and then run the base versions.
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
    public class Stage22226 : RootStage2222
    {
        public Stage22226(GameDirector director)
			: base(director) {
			
		}

		#region Public Methods

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings) {

			// These are set before base.Initialize, so the music and background are already
			// assigned when it runs.
			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter22/Backgrounds/back_22226";

			this.Localization.SetContext("WRDSRCH.26");

			base.Initialize(controllingPlayer,settings);

		}

		public override void LoadControls()
		{
			_glowImg = "circle";
			_wordImg = "2221_poligono";

			_glowColor = Color.Yellow * 0.8f;
			_glowSelectedColor = new Color(0, 222, 223);
			// Blending 204,204,0,204 with 0,222,223 gives about 102,213,111, with alpha about 230.
			_glowColorIntersect = Color.Lerp(_glowColor, _glowSelectedColor, 0.5f);
			_selectedLetterColor = Color.Yellow;
			_normalLetterColor = Color.White;

			string[] tmpWords = this.Localization.GetResource<string>("222_Words").Split(new char[] { ',' });
			foreach (string word in tmpWords)
			{
				_wordToFind.Add(word);
			}

			// The matrix is split on commas; below, cell (i, j) reads the first character of token
			// i*_count+j.
			string[] tmpLetters = this.Localization.GetResource<string>("222_Matrix").Split(new char[] { ',' });

			_letterMatrix = new char[_count, _count];
			for (int i = 0; i < _count; i++)
			{
				for (int j = 0; j < _count; j++)
				{
					_letterMatrix[i, j] = tmpLetters[(i * _count) + j][0];

				}
			}

			base.LoadControls();
		}

		#endregion

    }
}
