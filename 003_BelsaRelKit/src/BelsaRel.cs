using System;

using Microsoft.Xna.Framework.Audio;

namespace BelsaRel.Kit
{
	/// <summary>
	/// The pen: it plays a steady tone into the pen and reads back through the microphone how much
	/// of it the pressed tip lets through. The loudest recent sample, between the calibrated
	/// minimum and maximum, gives the pressure from 0 to 1.
	/// </summary>
	public class BelsaRel
	{
		private readonly BelsaRelHandler _handler;
		private readonly Microphone _microphone;
		private SoundEffectInstance _tone;
		private int _sampleWindow;
		private int _micValue;

		public BelsaRel()
		{
			_handler = new AndroidBelsaRelHandler();
			_microphone = new Microphone();
			_microphone.MicrophoneDataReceived += Microphone_DataReceived;
		}

		public int CalibrationMinValue { get; private set; }

		public int CalibrationMaxValue { get; private set; }

		public bool Running
		{
			get { return _microphone.Running; }
		}

		public bool IsPenConnected
		{
			get { return _handler.IsPenConnected(); }
		}

		/// <summary>
		/// The pressure read last, from 0 (tip up) to 1.
		/// </summary>
		public float Value
		{
			get { return _handler.Linearize(_micValue, CalibrationMinValue, CalibrationMaxValue); }
		}

		/// <summary>
		/// Takes the tone to play into the pen and how many of the newest samples a reading spans.
		/// </summary>
		public void Init(SoundEffect tone, int sampleWindow)
		{
			_handler.Init();
			_sampleWindow = sampleWindow;
			if (tone != null)
			{
				_tone = tone.CreateInstance();
				_tone.IsLooped = true;
			}
		}

		public void SetCalibration(int minValue, int maxValue)
		{
			CalibrationMinValue = minValue;
			CalibrationMaxValue = maxValue;
		}

		public void Start()
		{
			if (_tone != null)
				_tone.Play();
			_microphone.Start();
		}

		public void Resume()
		{
			if (_tone != null && _tone.State != SoundState.Playing)
				_tone.Play();
			if (!_microphone.Running)
				_microphone.Start();
		}

		private void Microphone_DataReceived(object sender, MicrophoneDataReceivedEventArgs e)
		{
			var samples = e.Data as short[];
			if (samples == null)
				return;

			int count = Math.Min(e.NumSamples, samples.Length);
			int first = _sampleWindow > 0 ? Math.Max(0, count - _sampleWindow) : 0;
			int peak = 0;
			for (int i = first; i < count; i++)
				peak = Math.Max(peak, Math.Abs((int)samples[i]));
			_micValue = peak;
		}
	}
}
