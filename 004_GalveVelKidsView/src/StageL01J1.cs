/*
 * Concrete stage whose constructor sets _totalMatches to 10 after the base chain, replacing the 5
 * set in RootStageL01s; Initialize only calls the base.
 */
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
	public class StageL01J1 : RootStageL0J1
	{
		public StageL01J1(GameDirector director)
			: base(director)
		{
			_totalMatches = 10;
		}
		
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			base.Initialize(controllingPlayer, settings);
		}
	}
}
