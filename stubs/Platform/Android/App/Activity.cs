// Stands in for Android.App.Activity: one screen of the app. It owns the root content view (id
// Android.Resource.Id.Content) that SetContentView fills, the window manager's display, and the UI
// thread (the thread that created it) onto which RunOnUiThread posts work.
using System;
using System.Collections.Concurrent;
using System.Threading;

using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public class Activity : ContextThemeWrapper
    {
        private readonly FrameLayout _content;
        private readonly IWindowManager _windowManager = new WindowManagerImpl();

        public Activity()
        {
            UiThread.Attach();
            _content = new FrameLayout(this);
            _content.Id = Android.Resource.Id.Content;
        }

        public Application Application
        {
            get { return (Application)Android.App.Application.Context; }
        }

        public IWindowManager WindowManager
        {
            get { return _windowManager; }
        }

        public virtual void SetContentView(View view)
        {
            _content.RemoveAllViews();
            if (view != null)
                _content.AddView(view);
        }

        internal FrameLayout ContentRoot
        {
            get { return _content; }
        }

        public View FindViewById(int id)
        {
            return _content.FindViewById(id);
        }

        /// <summary>Runs at once on the UI thread; from another thread it is queued for the UI thread's next turn.</summary>
        public void RunOnUiThread(Action action)
        {
            UiThread.Run(action);
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        private sealed class WindowManagerImpl : IWindowManager
        {
            private readonly Display _display = new Display();

            public Display DefaultDisplay
            {
                get { return _display; }
            }
        }
    }

    public class ContextThemeWrapper : ContextWrapper
    {
    }

    /// <summary>
    /// The app's UI thread: work posted from other threads waits in a queue until the thread that
    /// pumps it (the game loop, see AndroidGameActivity) runs it. Without a pump, work runs at once.
    /// </summary>
    internal static class UiThread
    {
        private static int _threadId = -1;
        private static bool _pumped;
        private static readonly ConcurrentQueue<Action> _queue = new ConcurrentQueue<Action>();

        internal static void Attach()
        {
            _threadId = Environment.CurrentManagedThreadId;
        }

        /// <summary>Called by the loop that runs on the UI thread; from then on, other threads' work waits for it.</summary>
        internal static void RunPending()
        {
            _pumped = true;
            Action action;
            while (_queue.TryDequeue(out action))
                action();
        }

        /// <summary>Queues work for the UI thread's next turn, even from the UI thread itself (without a pump, a pool thread runs it).</summary>
        internal static void Post(Action action)
        {
            if (_pumped)
                _queue.Enqueue(action);
            else
                ThreadPool.QueueUserWorkItem(_ => action());
        }

        internal static void Run(Action action)
        {
            if (!_pumped || Environment.CurrentManagedThreadId == _threadId)
                action();
            else
                _queue.Enqueue(action);
        }
    }
}
