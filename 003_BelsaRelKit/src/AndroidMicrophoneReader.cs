/*
 * Android microphone reader whose Start and Stop do nothing and whose Running always reports
 * false.
 */
using Android.Media;

namespace BelsaRel.Kit
{
	public class AndroidMicrophoneReader : MicrophoneReader
	{
		public AndroidMicrophoneReader()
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
	}
}
