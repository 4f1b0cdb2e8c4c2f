// Stands in for Microsoft.Devices.Sensors.Accelerometer (Windows Phone's sensor API, which the game
// uses for tilt): there is no sensor here, so the reading is the static CurrentAcceleration that a
// test or a try sets. Setting it, or starting a sensor, raises CurrentValueChanged on every started
// sensor, as a device does when its reading changes.
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;

namespace Microsoft.Devices.Sensors
{
    public interface ISensorReading
    {
        DateTimeOffset Timestamp { get; }
    }

    public struct AccelerometerReading : ISensorReading
    {
        public AccelerometerReading(Vector3 acceleration, DateTimeOffset timestamp)
        {
            Acceleration = acceleration;
            Timestamp = timestamp;
        }

        /// <summary>In units of gravity (g); a device lying flat reads (0, 0, -1).</summary>
        public Vector3 Acceleration { get; private set; }

        public DateTimeOffset Timestamp { get; private set; }
    }

    public class SensorReadingEventArgs<T> : EventArgs where T : ISensorReading
    {
        public T SensorReading { get; set; }
    }

    public sealed class Accelerometer : IDisposable
    {
        private static readonly object _lock = new object();
        private static readonly List<Accelerometer> _started = new List<Accelerometer>();
        private static Vector3 _current = new Vector3(0, 0, -1);

        public event EventHandler<SensorReadingEventArgs<AccelerometerReading>> CurrentValueChanged;

        /// <summary>The acceleration every sensor reads (g). Setting it notifies the started sensors.</summary>
        public static Vector3 CurrentAcceleration
        {
            get { lock (_lock) return _current; }
            set
            {
                Accelerometer[] started;
                lock (_lock)
                {
                    _current = value;
                    started = _started.ToArray();
                }
                foreach (Accelerometer sensor in started)
                    sensor.RaiseCurrentValueChanged(value);
            }
        }

        /// <summary>Starts delivering readings; the current one is delivered at once.</summary>
        public void Start()
        {
            lock (_lock)
            {
                if (!_started.Contains(this))
                    _started.Add(this);
            }
            RaiseCurrentValueChanged(CurrentAcceleration);
        }

        public void Stop()
        {
            lock (_lock)
                _started.Remove(this);
        }

        public void Dispose()
        {
            Stop();
        }

        private void RaiseCurrentValueChanged(Vector3 acceleration)
        {
            var handler = CurrentValueChanged;
            if (handler != null)
                handler(this, new SensorReadingEventArgs<AccelerometerReading> { SensorReading = new AccelerometerReading(acceleration, DateTimeOffset.Now) });
        }
    }
}
