/*
 * Configures one card stage by overwriting fields inherited from RootStageM01 after its
 * constructor has run, so these values replace the base defaults while all behaviour stays in the
 * base class.
 */
using GalveVel;

using GalveVel.Core;
using GalveVel.Core.Logic;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace GalveVel.Kids.View
{
	public class RootStageM011 : RootStageM01
	{
		#region Constructors

		public RootStageM011(GameDirector director)
			: base(director)
		{
			_scale = 0.8863636f;
			// Derived from _scale, so this line must come after it: 0.8863636 × 0.8 ≈ 0.709.
			_chestScale = _scale * 0.8f;
			_showCardsDuration = 4;
			_rightPairEffect = "Stars5";
			_totalPair = 4;
		}

		#endregion
	}
}
