/*
 * iOS pen handler that only meets the BelsaRelHandler contract: IsPenConnected always returns
 * false and every other override is empty, so only the inherited Linearize pressure math does
 * work.
 */
using Microsoft.Xna.Framework.Input;

namespace BelsaRel.Kit
{
	/// <summary>
	/// An iOS implementation of BelsaRelHandler.
	/// </summary>
	public class iOSAPPenHandler : BelsaRelHandler
	{
		public iOSAPPenHandler()
		{
		}

		public override void Init()
		{
		}

		public override bool IsPenConnected()
		{
			return false;
		}

		public override void Dispose()
		{
		}

	    public override void Connected()
	    {
	    }

	    public override void Disconnected()
	    {
	    }

	    public override void CalibrationStarted()
	    {
	    }

	    public override void CalibrationFinished()
	    {
	    }
	}
}
