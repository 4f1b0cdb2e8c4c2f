/*
 * Sets up a puzzle like its RootStage2222 siblings, with the WRDSRCH.22 context and back_22222
 * background, a yellow glow that turns amber when selected, and blue selected letters over white
 * ones. Fields are set before each base call.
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
	public class Stage22222 : RootStage2222
	{
		public Stage22222(GameDirector director)
			: base(director) {
			
		}	

		#region Public Methods

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings) {

			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter22/Backgrounds/back_22222";

			this.Localization.SetContext("WRDSRCH.22");

			base.Initialize(controllingPlayer,settings);

		}

		public override void LoadControls()
		{
			_glowImg = "circle";
			_wordImg = "2221_poligono";

			_glowColor = Color.Yellow * 0.8f;
			_glowSelectedColor = new Color(250,192,0);
			// Blending 204,204,0,204 with 250,192,0 at 0.5 gives about 227,198,0, with alpha about
			// 230.
			_glowColorIntersect = Color.Lerp(_glowColor, _glowSelectedColor, 0.5f);
			_selectedLetterColor = Color.Blue;
			_normalLetterColor = Color.White;

			// Appending keeps any words already in _wordToFind, and each completed word that
			// matches later removes one entry from it.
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
					// Only the first character of each token is taken; an empty token throws here.
					_letterMatrix[i, j] = tmpLetters[(i * _count) + j][0];
				}
			}

			base.LoadControls();
		}

		#endregion

	}
}
