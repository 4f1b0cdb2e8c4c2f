using System;
using GalveVel.Kids.UI;

using Microsoft.Xna.Framework;

using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;

namespace GalveVel.Kids.View
{
	/// <summary>
	/// Five-item variant that lays out elements and silhouettes in two rows of shared columns.
	/// </summary>
	public class RootStage2011 : RootStage201
	{



		// Initialization
		public RootStage2011(GameDirector director)
			: base(director)
		{
			_totalMatches = 5;
			_scale = 0.65f;
		}

		protected override void LayoutControls()
		{
			// Randomize the arrays
			ButtonFrame _shadow;
			// Both lists are reordered by random swaps, and the slot i then decides each control's
			// column du[i].
			for(int i = 0; i < 10; i++)
			{
				int index1 = Randomizer.RandomInt(0, _totalMatches - 1);
				int index2 = Randomizer.RandomInt(0, _totalMatches - 1);
				_shadow = _shadows[index1];
				_shadows[index1] = _shadows[index2];
				_shadows[index2] = _shadow;
			}

			for(int i = 0; i < 10; i++)
			{
				int index1 = Randomizer.RandomInt(0, _totalMatches - 1);
				int index2 = Randomizer.RandomInt(0, _totalMatches - 1);
				_shadow = _elements[index1];
				_elements[index1] = _elements[index2];
				_elements[index2] = _shadow;
			}	


			for(int i = 0; i < _totalMatches; i++)
			{

				// The per-tag offsets nudge each sprite inside its column; tags must parse as
				// integers below the offset array length.
				AnchorControl(_elements[i], _scale, du[i] + _offSetX[Convert.ToInt32(_elements[i].Tag)], dv[0] + _offSetY[Convert.ToInt32(_elements[i].Tag)]);
				AnchorControl(_shadows[i], _scale, du[i] + _offSetX[Convert.ToInt32(_shadows[i].Tag)], dv[1] + _offSetY[Convert.ToInt32(_shadows[i].Tag)]);	

			}

			// Runs after the subclass has assigned tags and offsets, since the anchoring above
			// reads both.
			base.LayoutControls();
		}



		private void PopUpItem(GameControl me)
		{	
			Audio.Play("201_popup");
			Particles.Spawn("PopUp", _spawnParticle, GameUI.ToAbsolute(me.Rectangle.Center), Vector2.Zero, 0, 0.1f, ParticlePosition.Relative);
		}
	}
}
