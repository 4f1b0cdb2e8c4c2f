/*
 * Piecewise-linear interpolators over samples. Three classes key each value by a time clamped to
 * [0.001, 1], find the first sample whose time reaches t, and blend it linearly with the sample
 * before it. Interpolator2 instead places t by its share of the total path length through its
 * points. Samples are appended in call order, and the keyed searches assume ascending times
 * because the scan stops at the first match.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

namespace GalveVel.Core.Helpers
{
    public class Interpolator1
    {
        /// <summary>
        /// Each entry packs the value in X and its time key in Y.
        /// </summary>
        private List<Vector2> _samples;

        public Interpolator1()
        {
            _samples = new List<Vector2>();
        }

        public void QueueSample(float t, float value)
        {
            _samples.Add(new Vector2(value, t));
        }

        public float GetValue(float t)
        {
            // The lower bound keeps t above zero, so a first sample at time 0 never matches and
            // the search lands on index 1 or later, leaving a previous sample to blend from.
            t = MathHelper.Clamp(t, 0.001f, 1.0f);

            int i = 0;
            for (; i < _samples.Count; i++)
            {
                if (_samples[i].Y >= t)
                    break;
            }

            // For samples (0,10), (0.5,20), (1,40) and t = 0.75: i = 2, interval 0.5, t becomes
            // 0.25, and the result is 20 + 0.25 * 20 / 0.5 = 30.
            float timeInterval = _samples[i].Y - _samples[i - 1].Y;
            t -= _samples[i - 1].Y;

            return
            _samples[i - 1].X + t * (_samples[i].X - _samples[i - 1].X) / timeInterval;
        }
    }

    public class Interpolator2
    {
        private List<Vector2> _samples;
        /// <summary>
        /// Total length of the polyline through all samples, rebuilt from scratch on each add.
        /// </summary>
        private float _distance;

        public Interpolator2()
        {
            _samples = new List<Vector2>();
        }

        public void AddSample(Vector2 value)
        {
            _samples.Add(new Vector2(value.X, value.Y));

            if (_samples.Count > 1)
            {
                _distance = 0;
                for (int i = 1; i < _samples.Count; i++)
                    _distance += (_samples[i] - _samples[i - 1]).Length();
            }
        }

        public Vector2 GetValue(float t)
        {
            Vector2 result = Vector2.Zero;

            t = MathHelper.Clamp(t, 0.001f, 1.0f);

            if (_samples.Count > 1)
            {
                // p accumulates path length until its share of _distance reaches t, leaving i on
                // the segment that holds the point.
                float p = 0.0f;
                int i = 0;
                for (i = 1; i < _samples.Count; i++)
                {
                    p += (_samples[i] - _samples[i - 1]).Length();

                    if (p / _distance >= t)
                        break;
                }

                // d is the segment's share of the total length and t becomes the offset into it,
                // so r is the position along the segment. For (0,0), (3,0), (3,4) and t = 0.5:
                // distance 7, i = 2, d = 4/7, t = 0.5 - 3/7, r = 0.125, result (3, 0.5).
                float d = ((p / _distance) - ((p - (_samples[i] - _samples[i - 1]).Length()) / _distance));
                t -= ((p - (_samples[i] - _samples[i - 1]).Length()) / _distance);
                float r = t / d;

                result.X = _samples[i - 1].X + r * (_samples[i].X - _samples[i - 1].X);
                result.Y = _samples[i - 1].Y + r * (_samples[i].Y - _samples[i - 1].Y);
            }
            else if (_samples.Count == 1)
                result = _samples[0];

            return result;
        }
    }

    public class Interpolator3
    {
        /// <summary>
        /// X, Y and Z hold the value and W holds its time key.
        /// </summary>
        private List<Vector4> _samples;

        public Interpolator3()
        {
            _samples = new List<Vector4>();
        }

        public void AddSample(float t, Vector3 value)
        {
            _samples.Add(new Vector4(value.X, value.Y, value.Z, t));
        }

        public Vector3 GetValue(float t)
        {
            Vector3 result = new Vector3(0);

            t = MathHelper.Clamp(t, 0.001f, 1.0f);

            int i = 0;
            for (; i < _samples.Count; i++)
            {
                if (_samples[i].W >= t)
                    break;
            }

            float timeInterval = _samples[i].W - _samples[i - 1].W;
            t -= _samples[i - 1].W;

            float r = t / timeInterval;

            result.X = _samples[i - 1].X + r * (_samples[i].X - _samples[i - 1].X);
            result.Y = _samples[i - 1].Y + r * (_samples[i].Y - _samples[i - 1].Y);
            result.Z = _samples[i - 1].Z + r * (_samples[i].Z - _samples[i - 1].Z);

            return result;
        }
    }

    public class InterpolatorColor
    {
        /// <summary>
        /// Stores only the R, G and B bytes as floats, with the time key in W, so the returned
        /// Color is rebuilt from these three channels.
        /// </summary>
        private List<Vector4> _samples;

        public InterpolatorColor()
        {
            _samples = new List<Vector4>();
        }

        public void AddSample(float t, Color color)
        {
            _samples.Add(new Vector4(color.R, color.G, color.B, t));
        }

        public Color GetValue(float t)
        {
            Vector3 result = new Vector3(0);

            t = MathHelper.Clamp(t, 0.001f, 1.0f);

            int i = 0;
            for (; i < _samples.Count; i++)
            {
                if (_samples[i].W >= t)
                    break;
            }

            float timeInterval = _samples[i].W - _samples[i - 1].W;
            t -= _samples[i - 1].W;

            float r = t / timeInterval;

            result.X = _samples[i - 1].X + r * (_samples[i].X - _samples[i - 1].X);
            result.Y = _samples[i - 1].Y + r * (_samples[i].Y - _samples[i - 1].Y);
            result.Z = _samples[i - 1].Z + r * (_samples[i].Z - _samples[i - 1].Z);
            
            // The casts truncate toward zero, so a blended 127.9 becomes 127.
            return new Color((int)result.X, (int)result.Y, (int)result.Z);
        }
    }
}
