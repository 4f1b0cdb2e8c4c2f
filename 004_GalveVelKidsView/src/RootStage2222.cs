using System;
using System.Collections.Generic;
using System.Linq;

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
    public class RootStage2222 : RootStage222
    {
        public RootStage2222(GameDirector director)
			: base(director) {
			
		}

		#region Protected Methods

		protected override void OnWordComplete()
		{
			// Only a word still left to find counts. It is removed below, so finding the same word
			// again does nothing.
			if (_wordToFind.Contains(_currWord))
			{
				int j = 0;
				// Finds the button whose text equals the word. If several match, the last one
				// wins.
				for (int i = 0; i < _wordButton.Count; i++)
				{
					if (_wordButton[i].Text.Equals(_currWord))
					{
						j = i;
					}

				}
				_wordButton[j].IsVisible = true;

				Actions.AddAction(new ActionDescriptor()
				{
					Widget = _wordButton[j],
					Criteria = ActionCriteria.None,
					Effect = ActionEffect.ZoomIn,
					Duration = 0.7f,
					Delay = 0.0f,
					BringToFront = false
				});

				// Sets the sound timer to 0.5 alongside the 0.7 s zoom.
				_animationWordSound = 0.5f;

				// Removed after the button lookup, so the remaining count shrinks by one per find.
				_wordToFind.Remove(_currWord);

			}

			base.OnWordComplete();
		}

		protected override void SetState(RootStage222.GameState gameState)
		{
			// Hides the first _wordToFind.Count buttons by position. This expects at least that
			// many buttons, and is meant to run before any word is removed.
			if (gameState == GameState.Play)
			{
				for (int i = 0; i < _wordToFind.Count; i++)
					_wordButton[i].IsVisible = false;
			}

			base.SetState(gameState);
		}

		#endregion
    }
}
