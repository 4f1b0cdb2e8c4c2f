// Stands in for Android.Media.MediaPlayer: plays a media file. There is no decoder here, so a
// started media shows no frame and reaches its end at once; preparing and completion are reported
// later on the UI thread, as on a device.
using System;

using Android.App;
using Android.Content.Res;

namespace Android.Media
{
    public class MediaPlayer : IDisposable
    {
        private AssetFileDescriptor _source;
        private bool _prepared;
        private bool _released;

        public event EventHandler Prepared;

        public event EventHandler Completion;

        public bool IsPlaying { get; private set; }

        public void SetDataSource(AssetFileDescriptor afd)
        {
            _source = afd;
        }

        public void PrepareAsync()
        {
            if (_source == null)
                throw new InvalidOperationException("No data source set");
            UiThread.Post(() =>
            {
                if (_released)
                    return;
                _prepared = true;
                var handler = Prepared;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            });
        }

        public void Start()
        {
            if (!_prepared)
                throw new InvalidOperationException("start called in an invalid state");
            IsPlaying = true;
            UiThread.Post(() =>
            {
                if (_released || !IsPlaying)
                    return;
                IsPlaying = false;
                var handler = Completion;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            });
        }

        public void Pause()
        {
            IsPlaying = false;
        }

        public void Stop()
        {
            IsPlaying = false;
            _prepared = false;
        }

        public void Release()
        {
            IsPlaying = false;
            _released = true;
        }

        public void Dispose()
        {
            Release();
        }
    }
}
