/*
 * Configures a word-search puzzle on RootStage2221 with a green glow scheme, white letters, the
 * WRDSRCH.1A localization context and its own background. Initialize and LoadControls set their
 * fields first, so the values are in place when the base versions run.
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
	public class Stage2221A : RootStage2221
	{
		public Stage2221A(GameDirector director)
			: base(director) {
			
		}

		#region Public Methods

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings) {

			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter22/Backgrounds/back_2221A";

			this.Localization.SetContext("WRDSRCH.1A");

			base.Initialize(controllingPlayer,settings);

		}

		public override void LoadControls()
		{
			_glowImg = "circle";
			_wordImg = "2221_poligono";

			// Multiplying by 0.8 also lowers alpha, so green and alpha become 204; the intersect
			// color blends halfway toward ForestGreen.
			_glowColor = new Color(106, 255, 0) * 0.8f;
			_glowSelectedColor = Color.ForestGreen;
			_glowColorIntersect = Color.Lerp(_glowColor, _glowSelectedColor, 0.5f);
			_selectedLetterColor = Color.White;
			_normalLetterColor = Color.White;

			// Tokens are added exactly as split, without trimming, so a space after a comma
			// becomes part of that word.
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
					// Needs at least _count*_count non-empty tokens; any characters after the
					// first in a token are ignored.
					_letterMatrix[i, j] = tmpLetters[(i * _count) + j][0];

				}
			}

			base.LoadControls();
		}

		#endregion

	}
}
