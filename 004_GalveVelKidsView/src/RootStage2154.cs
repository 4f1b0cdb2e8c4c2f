/*
 * Empty subclass of RootStage215b that only passes the director to its base.
 */
using Microsoft.Xna.Framework;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class RootStage2154 : RootStage215b
	{
		public RootStage2154(GameDirector director) : base(director)
		{
		}

	}
}
