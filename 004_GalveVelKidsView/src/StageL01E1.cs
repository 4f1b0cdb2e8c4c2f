/*
 * Concrete stage over RootStageL0E1. Its Initialize just calls the base, so the setup from
 * RootStageL01n applies unchanged.
 */
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
	public class StageL01E1 : RootStageL0E1
	{
		public StageL01E1(GameDirector director)
			: base(director)
		{
		}
		
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			base.Initialize(controllingPlayer, settings);
		}
	}
}
