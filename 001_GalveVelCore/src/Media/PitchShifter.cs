using System;

namespace GalveVel.Core.Media
{
    /// <summary>
    /// Changes the pitch of a block of samples without changing its length: a phase vocoder that
    /// analyses overlapping windowed frames, moves each frequency bin by the pitch factor and adds
    /// the frames back together. AudioConverter uses it on each channel of a recorded wave file.
    /// </summary>
    public static class PitchShifter
    {
        #region Methods

        /// <summary>
        /// Shifts the samples of data in place by pitchShift (2 is an octave up, 0.5 one down).
        /// fftFrameSize must be a power of two; oversampling is how many frames overlap.
        /// </summary>
        public static void PitchShift(float pitchShift, int sampleCount, int fftFrameSize, int oversampling, float sampleRate, float[] data)
        {
            int frameSize = fftFrameSize;
            int half = frameSize / 2;
            int step = frameSize / oversampling;
            double expected = 2.0 * Math.PI * step / frameSize;
            double binWidth = sampleRate / (double)frameSize;

            var input = new float[sampleCount + frameSize];
            Array.Copy(data, 0, input, 0, Math.Min(sampleCount, data.Length));
            var output = new double[sampleCount + 2 * frameSize];
            var re = new double[frameSize];
            var im = new double[frameSize];
            var lastPhase = new double[half + 1];
            var sumPhase = new double[half + 1];
            var magnitude = new double[half + 1];
            var frequency = new double[half + 1];
            var shiftedMagnitude = new double[half + 1];
            var shiftedFrequency = new double[half + 1];

            for (int start = 0; start < sampleCount; start += step)
            {
                for (int i = 0; i < frameSize; i++)
                {
                    re[i] = input[start + i] * Window(i, frameSize);
                    im[i] = 0;
                }
                Transform(re, im, false);

                // Analysis: magnitude and true frequency of each bin from its phase advance.
                for (int k = 0; k <= half; k++)
                {
                    double phase = Math.Atan2(im[k], re[k]);
                    double delta = phase - lastPhase[k] - k * expected;
                    lastPhase[k] = phase;
                    delta -= 2.0 * Math.PI * Math.Round(delta / (2.0 * Math.PI));
                    magnitude[k] = 2.0 * Math.Sqrt(re[k] * re[k] + im[k] * im[k]);
                    frequency[k] = (k + delta * oversampling / (2.0 * Math.PI)) * binWidth;
                }

                Array.Clear(shiftedMagnitude, 0, shiftedMagnitude.Length);
                Array.Clear(shiftedFrequency, 0, shiftedFrequency.Length);
                for (int k = 0; k <= half; k++)
                {
                    int target = (int)(k * pitchShift);
                    if (target > half)
                        break;
                    shiftedMagnitude[target] += magnitude[k];
                    shiftedFrequency[target] = frequency[k] * pitchShift;
                }

                // Synthesis: accumulate each bin's phase at its new frequency.
                for (int k = 0; k <= half; k++)
                {
                    double delta = (shiftedFrequency[k] / binWidth - k) * 2.0 * Math.PI / oversampling + k * expected;
                    sumPhase[k] += delta;
                    re[k] = shiftedMagnitude[k] * Math.Cos(sumPhase[k]);
                    im[k] = shiftedMagnitude[k] * Math.Sin(sumPhase[k]);
                }
                for (int k = half + 1; k < frameSize; k++)
                {
                    re[k] = 0;
                    im[k] = 0;
                }
                Transform(re, im, true);

                for (int i = 0; i < frameSize; i++)
                    output[start + i] += re[i] * Window(i, frameSize) / (half * oversampling * 0.375);
            }

            for (int i = 0; i < sampleCount && i < data.Length; i++)
                data[i] = (float)Math.Max(-1.0, Math.Min(1.0, output[i]));
        }

        #endregion

        #region Private Methods

        private static double Window(int i, int size)
        {
            return 0.5 - 0.5 * Math.Cos(2.0 * Math.PI * i / size);
        }

        /// <summary>
        /// In-place radix-2 FFT; the inverse leaves the result unscaled.
        /// </summary>
        private static void Transform(double[] re, double[] im, bool inverse)
        {
            int n = re.Length;
            for (int i = 1, j = 0; i < n; i++)
            {
                int bit = n >> 1;
                for (; (j & bit) != 0; bit >>= 1)
                    j ^= bit;
                j ^= bit;
                if (i < j)
                {
                    double t = re[i]; re[i] = re[j]; re[j] = t;
                    t = im[i]; im[i] = im[j]; im[j] = t;
                }
            }

            for (int length = 2; length <= n; length <<= 1)
            {
                double angle = 2.0 * Math.PI / length * (inverse ? 1 : -1);
                double wRe = Math.Cos(angle), wIm = Math.Sin(angle);
                for (int i = 0; i < n; i += length)
                {
                    double cRe = 1, cIm = 0;
                    for (int k = 0; k < length / 2; k++)
                    {
                        int a = i + k, b = i + k + length / 2;
                        double tRe = re[b] * cRe - im[b] * cIm;
                        double tIm = re[b] * cIm + im[b] * cRe;
                        re[b] = re[a] - tRe; im[b] = im[a] - tIm;
                        re[a] += tRe; im[a] += tIm;
                        double nRe = cRe * wRe - cIm * wIm;
                        cIm = cRe * wIm + cIm * wRe;
                        cRe = nRe;
                    }
                }
            }
        }

        #endregion
    }
}
