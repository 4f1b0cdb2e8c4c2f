/*
 * Adds no behavior of its own: its only member is a constructor that forwards the director to
 * RootStage206. It serves as the base type for RootStage2062 stages such as Stage20621.
 */
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Kids.UI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GalveVel.Kids.View
{
	public class RootStage2062 : RootStage206
	{
		public RootStage2062(GameDirector director)
			: base(director)
		{
		}
	}
}
