/*
 * Sets up a word-search puzzle on RootStage2221 with a yellow glow that turns blue when selected,
 * white letters, the WRDSRCH.1C context and its own background. Fields are assigned first and each
 * base method is called last.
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
    public class Stage2221C : RootStage2221
    {
        public Stage2221C(GameDirector director)
			: base(director) {
			
		}

		#region Public Methods

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings) {

			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter22/Backgrounds/back_2221C";

			this.Localization.SetContext("WRDSRCH.1C");

			base.Initialize(controllingPlayer,settings);

		}

		public override void LoadControls()
		{
			_glowImg = "circle";
			_wordImg = "2221_poligono";


			_glowColor = Color.Yellow * 0.8f;
			_glowSelectedColor = Color.Blue;
			// Blending 204,204,0,204 with pure blue at 0.5 gives about 102,102,128, with alpha
			// about 230.
			_glowColorIntersect = Color.Lerp(_glowColor, _glowSelectedColor, 0.5f);
			_selectedLetterColor = Color.White;
			_normalLetterColor = Color.White;

			string[] tmpWords = this.Localization.GetResource<string>("222_Words").Split(new char[] { ',' });
			foreach (string word in tmpWords)
			{
				// Every comma-separated token is appended in order, untrimmed.
				_wordToFind.Add(word);
			}

			string[] tmpLetters = this.Localization.GetResource<string>("222_Matrix").Split(new char[] { ',' });

			// The grid is square, _count by _count; a matrix resource with fewer tokens throws
			// once the index passes the end of tmpLetters.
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
