/*
 * Word-search puzzle on RootStage2222 with the WRDSRCH.23 context and back_22223 background, a red
 * selection glow and pink highlighted letters. Initialize and LoadControls fill their fields and
 * then defer to the base class.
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
	public class Stage22223 : RootStage2222
	{
		public Stage22223(GameDirector director)
			: base(director) {
			
		}

		#region Public Methods

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings) {

			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter22/Backgrounds/back_22223";

			this.Localization.SetContext("WRDSRCH.23");

			base.Initialize(controllingPlayer,settings);

		}

		public override void LoadControls()
		{
			_glowImg = "circle";
			_wordImg = "2221_poligono";

			_glowColor = Color.Yellow * 0.8f;
			_glowSelectedColor = Color.Red;
			// Halfway between 204,204,0,204 and pure red: about 230,102,0, with alpha about 230.
			_glowColorIntersect = Color.Lerp(_glowColor, _glowSelectedColor, 0.5f);
			_selectedLetterColor = new Color(255,104,255);
			_normalLetterColor = Color.White;

			// The string is split on commas only, so each token keeps any spaces around it.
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
					// Reads the grid row by row; the resource needs at least _count*_count tokens
					// or this index runs past the array.
					_letterMatrix[i, j] = tmpLetters[(i * _count) + j][0];
				}
			}

			base.LoadControls();
		}

		#endregion

	}
}
