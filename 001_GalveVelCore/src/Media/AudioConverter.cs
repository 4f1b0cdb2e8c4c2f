/*
 * Changes the pitch of a 16-bit PCM WAVE file in place. The file is read into header bytes, raw
 * sample bytes and one float array per channel. Each channel goes through PitchShifter, and the
 * floats are encoded back into the same raw buffer. The file is rewritten as the unchanged header
 * followed by the new samples.
 */
using System;
using System.IO;
using System.Linq;
using GalveVel.Core.Helpers;
using Microsoft.Xna.Framework;

namespace GalveVel.Core.Media
{
	public static class AudioConverter
	{

		#region Public Methods

		public static void SaveAudioDataAsFile(object audioData, string filePath)
		{

			TaskHelper.ExecuteOnWorkerThread(() => 
			{

			});
		}

		public static void ApplyPitchChange(string filePath, float pitch)
		{

			byte[] header = null;
			byte[] rawData = null;
			int sampleRate = 0;
			float[] left = null, right = null;

			GetWaveData(filePath, out header, out rawData, out sampleRate, out left, out right);

			if(left != null)
				PitchShifter.PitchShift(pitch, left.Length, 1024, 6, sampleRate, left);
			if(right != null)
				PitchShifter.PitchShift(pitch, right.Length, 1024, 6, sampleRate, right);
			
			// The samples are written back into the buffer read from the file, so the output keeps
			// the data size stored in the header.
			GetWaveData(left, right, ref rawData);

			if (File.Exists(filePath))
				File.Delete(filePath);

			using (BinaryWriter bw = new BinaryWriter(File.OpenWrite(filePath)))
			{

				bw.Write(header);
				bw.Write(rawData);
			}

		}

		private static void GetWaveData(string filename, out byte[] header, out byte[] data, out int sampleRate, out float[] left, out float[] right)
		{

			byte[] fileData = File.ReadAllBytes(filename);
			// Channel count and sample rate sit at fixed offsets of the standard fmt layout; any
			// count other than 2 is treated as mono.
			int channels = fileData[22];
			sampleRate = BitConverter.ToInt32(fileData, 24);

			int pos = 12;   // First subchunk ID from 12 to 16

			// Keep iterating until we find the data chunk (i.e. 64 61 74 61 ...... (i.e. 100 97 116 97 in decimal))
			while (!(fileData[pos] == 100 && fileData[pos + 1] == 97 && fileData[pos + 2] == 116 && fileData[pos + 3] == 97))
			{
				pos += 4;
				// Each skipped chunk advances past its 4-byte ID, its little-endian 4-byte size
				// and its body.
				int chunkSize = fileData[pos] + fileData[pos + 1] * 256 + fileData[pos + 2] * 65536 + fileData[pos + 3] * 16777216;
				pos += 4 + chunkSize;
			}
			pos += 4;

			int dataSize = BitConverter.ToInt32(fileData, pos);
			pos += 4;

			// Two bytes per sample are assumed: a stereo data size of 8000 bytes gives 4000
			// samples, halved to 2000 per channel.
			int sampleSize = dataSize / 2;
			if (channels == 2)
				sampleSize /= 2;

			left = new float[sampleSize];
			if (channels == 2)
				right = new float[sampleSize];
			else
				right = null;

			// Every byte up to the first sample, including the data size field, is kept so it can
			// be written back unchanged.
			header = new byte[pos];
			Array.Copy(fileData, header, pos);

			data = new byte[dataSize];
			Array.Copy(fileData, pos, data, 0, dataSize);

			int dataEnd = header.Length + dataSize;

			int i = 0;
			while (pos < dataEnd && i < left.Length)
			{

				left[i] = BytesToNormalized(fileData[pos], fileData[pos + 1]);
				pos += 2;
				if (channels == 2)
				{

					right[i] = BytesToNormalized(fileData[pos], fileData[pos + 1]);
					pos += 2;
				}

				i++;
			}
		}

		private static void GetWaveData(float[] left, float[] right, ref byte[] data)
		{

			const float max = 32767;
			var k1 = max;
			// Each channel's scale maps its loudest sample to 32767.
			if (left != null) k1 /= left.Select(x => Math.Abs(x)).Max();
			var k2 = max;
			if (right != null) k2 /= right.Select(x => Math.Abs(x)).Max();
			
			Array.Clear(data, 0, data.Length);
			
			int length = left.Length;
			
			int i_w = -1;
			byte firstByte = 0;
			byte secondByte = 0;
			using (BinaryWriter bw = new BinaryWriter(new MemoryStream(data)))
			{

				for (var i = 0; i < length; i++)
				{

					i_w++;
					NormalizedToBytes(left[i], k1, out firstByte, out secondByte);
					bw.Write(firstByte);
					bw.Write(secondByte);
					if (right != null)
					{

						i_w++;
						NormalizedToBytes(right[i], k2, out firstByte, out secondByte);
						bw.Write(firstByte);
						bw.Write(secondByte);
					}
				}
			}
		}

		/// <summary>
		/// Reads a little-endian signed sample and divides by 32768: bytes 0x00, 0x80 give -32768,
		/// which is -1.0.
		/// </summary>
		private static float BytesToNormalized(byte firstByte, byte secondByte)
		{

			// Convert 2 bytes to an 16 bit Short - it's actually faster than using bitConverter :)
			short sample = (short)((secondByte << 8) | firstByte);

			// Return the floating point equivalent of audio - just because we'd prefer values between -1.0f & 1.0f
			return sample / 32768f;
		}
		
		private static void NormalizedToBytes(float value, float k, out byte firstByte, out byte secondByte)
		{

			const float amp = 1.6f;

			// convert floating point audio back to an 16 bit integer
			float fpTemp = value * k;
			// The 1.6 gain pushes peaks past the 16-bit range, where they are clamped: 0.5 with k
			// 65534 gives 32767, times 1.6 is 52427, clamped to 32767.
			fpTemp = MathHelper.Clamp(fpTemp * amp, -32768f, 32767f);

			short temp = (short)fpTemp;

			// Split the 16bit into two bytes, in the required (little) endian way: byte 0 is the 8 least significant bits, byte 1 is the 8 MOST significant bits.
			firstByte = (byte)(temp & 0xff);
			secondByte = (byte)(temp >> 8);
		}

		#endregion
	}
}
