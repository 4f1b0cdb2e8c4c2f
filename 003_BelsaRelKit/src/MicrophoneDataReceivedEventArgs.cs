/*
 * Carries one batch of microphone samples: format, sample count and untyped data, whose internal
 * setters let the kit refill one instance.
 */
using System;
namespace BelsaRel.Kit
{
	public class MicrophoneDataReceivedEventArgs : EventArgs
	{
		public MicrophoneDataReceivedEventArgs() {
			
		}
		public MicrophoneDataReceivedEventArgs(AudioFormat format, int numSamples, object data)
		{
			Format = format;
			NumSamples = numSamples;
			Data = data;
		}

		public AudioFormat Format
		{
			get;
			internal set;
		}

		public int NumSamples
		{
			get;
			internal set;
		}

		public object Data
		{
			get;
			internal set;
		}
	}
}
