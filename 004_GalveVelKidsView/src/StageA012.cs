/*
 * Configures two stages on a shared base that matches the A011 one except for a _range of 50 and a
 * 10-second _hintCountdown; the subclasses only pick scenarios 11 and 5 and set no game type.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class RootStageA012 : RootStageA01
	{
		public RootStageA012(GameDirector director)
			: base(director)
		{
			this._backgroundsRoot = "Chapters/Paths01/Backgrounds/";
			this._scale = 0.88f;
			this._numberImage = "21503_bollinoBianco";
			this._totalMatches = 10;
			this._range = 50;
			this._hintCountdown = 10f;
		}
	}

	public class StageA0121 : RootStageA012
	{
		public StageA0121(GameDirector director)
			: base(director)
		{
			this.SetScenario(11);
		}
	}
	public class StageA0122 : RootStageA012
	{
		public StageA0122(GameDirector director)
			: base(director)
		{
			this.SetScenario(5);
		}
	}
}
