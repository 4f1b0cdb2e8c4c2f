/*
 * Describes sampled audio by channel count, bits per channel and sample rate.
 */
namespace BelsaRel.Kit
{
	public struct AudioFormat
	{
		public int Channels;
		public int BitsPerChannel;
		public double SampleRate;
	}
}
