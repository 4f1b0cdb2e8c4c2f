/*
 * Wraps an Android microphone reader, re-raising its data events with this Microphone as sender
 * and passing Running, Start, Stop and Dispose straight through.
 */
using System;

namespace BelsaRel.Kit
{
	public class Microphone
	{
		public event EventHandler<MicrophoneDataReceivedEventArgs> MicrophoneDataReceived;

		MicrophoneReader _mReader = null;

		public Microphone()
		{
            _mReader = new AndroidMicrophoneReader();
            if (_mReader != null)
            _mReader.MicrophoneDataReceived += (object sender, MicrophoneDataReceivedEventArgs e) =>
			{
				// Copying the delegate first keeps a concurrent unsubscribe from leaving null
				// between the check and the call.
				var handler = MicrophoneDataReceived;
				if (handler != null)
					handler.Invoke(this, e);
			};

		}

		/// <summary>
		/// Gets whether the microphone is recording.
		/// </summary>
		public bool Running
		{
			get
			{
				return _mReader.Running;
			}
		}

        public void Start()
        {
            _mReader.Start();
        }

		public void Stop()
		{
			_mReader.Stop();
		}

		public void Dispose()
		{
			_mReader.Dispose();
		}
	}
}
