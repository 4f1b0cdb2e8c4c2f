/*
 * Adds a stage pair on the memory game RootStageL01k. Both constructors only forward the director,
 * and StageL01B1's Initialize just calls the base, so cards and levels come from RootStageL01k.
 */
using GalveVel.Core;
using GalveVel.Core.Services;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Kids.View
{
	public class RootStageL0B1 : RootStageL01k
	{
		public RootStageL0B1(GameDirector director) : base(director) {
		}
	}

	public class StageL01B1 : RootStageL0B1
	{
		public StageL01B1(GameDirector director) : base(director) 
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{

			base.Initialize(controllingPlayer, settings);
		}
	}
}
