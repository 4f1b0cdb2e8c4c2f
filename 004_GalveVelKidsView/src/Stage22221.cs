/*
 * Configures a word-search puzzle on RootStage2222, so a found word also reveals its word button.
 * Initialize sets the music, the background and the WRDSRCH.21 context. LoadControls sets a glow
 * that goes from yellow to amber and blue highlighted letters, then loads the words and the grid
 * before calling the base.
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
	public class Stage22221 : RootStage2222
	{
		public Stage22221(GameDirector director)
			: base(director) {
			
		}

		#region Public Methods

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings) {

			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter22/Backgrounds/back_22221";

			this.Localization.SetContext("WRDSRCH.21");

			base.Initialize(controllingPlayer,settings);

		}

		public override void LoadControls()
		{
			_glowImg = "circle";
			_wordImg = "2221_poligono";

			_glowColor = Color.Yellow * 0.8f;
			_glowSelectedColor = new Color(250,192,0);
			_glowColorIntersect = Color.Lerp(_glowColor, _glowSelectedColor, 0.5f);
			_selectedLetterColor = Color.Blue;
			_normalLetterColor = Color.White;

			// The words loaded here form the list that RootStage2222 checks completed words
			// against. Its count also sets how many buttons RootStage2222 hides on play.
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
					// Token i*_count+j fills cell (i, j); with _count 8, cell (1,0) reads token 8.
					_letterMatrix[i, j] = tmpLetters[(i * _count) + j][0];

				}
			}

			base.LoadControls();
		}

		#endregion

	}
}
