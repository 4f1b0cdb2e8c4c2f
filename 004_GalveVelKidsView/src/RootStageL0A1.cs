/*
 * Adds two empty subclasses over RootStageL01j. Both only forward the director, so all behavior,
 * including level choice through Flow.Current, comes from RootStageL01j.
 */
using GalveVel.Core;
using GalveVel.Core.Services;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Kids.View
{
	public class RootStageL0A1 : RootStageL01j
	{
		public RootStageL0A1(GameDirector director) : base(director) {
		}
	}

	public class StageL01A1 : RootStageL0A1
	{
		public StageL01A1(GameDirector director) : base(director) 
		{
		}
	}
}
