/*
 * iOS microphone reader: Start, Stop and the private Setup are empty, and Running always returns
 * false.
 */
namespace BelsaRel.Kit
{
	public class iOSMicrophoneReader : MicrophoneReader
	{
		public iOSMicrophoneReader()
		{
			
		}

		public override bool Running
		{
			get
			{
				return false;
			}
		}
			
		public override void Start()
		{
			
		}

		public override void Stop()
		{
			
		}

		private void Setup()
		{
			
		}
	}
}
