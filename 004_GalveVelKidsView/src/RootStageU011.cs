/*
 * Fixes a 3x3 grid with the Stars6 particle effect in the constructor. Before the base layout
 * runs, it sets the column and row coordinates used to anchor the markers, plus a 0.65 scale.
 */
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.UI;
using GalveVel.Core;

namespace GalveVel.Kids.View
{
	public class RootStageU011 : RootStageU01
	{
		#region Constructors
		
		public RootStageU011(GameDirector director)
			: base(director)
		{
			_particleEffect = "Stars6";
			_count = 3;
		}
		
		#endregion

		#region Base Class Overrides

		protected override void LayoutControls()
		{
			// Four column values, although the marker loop reads only the first _count of them.
			_posX = new float[] { -288, -80, 129, 342 };
			_posY = new float[] { -176, 0, 176 };

			_scale = 0.65f;
			
			base.LayoutControls();
		}
		
		#endregion

	}
}
