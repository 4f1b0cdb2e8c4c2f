/*
 * Base for platform microphone readers: subclasses start and stop capture and report samples via
 * OnMicrophoneDataReceived, and Dispose only calls Stop.
 */
using System;

namespace BelsaRel.Kit
{
	public abstract class MicrophoneReader : IDisposable
	{

		public event EventHandler<MicrophoneDataReceivedEventArgs> MicrophoneDataReceived;

		public abstract bool Running
		{
			get;
		}

		public abstract void Start();

		public abstract void Stop();

		public void Dispose()
		{
			Stop();
		}

		/// <summary>
		/// Reused for every event, so handlers must copy any values they keep past the call.
		/// </summary>
		MicrophoneDataReceivedEventArgs _output = null;

		protected void OnMicrophoneDataReceived(AudioFormat format, int numSamples, object data)
		{
			if(_output == null)
			{
				_output = new MicrophoneDataReceivedEventArgs();
			}

			_output.Format = format;
			_output.NumSamples = numSamples;
			_output.Data = data;

			if (MicrophoneDataReceived != null)
				MicrophoneDataReceived(this, _output);
		}
	}
}
