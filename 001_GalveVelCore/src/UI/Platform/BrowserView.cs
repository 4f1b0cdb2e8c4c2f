/*
 * Wraps an Android WebView with its own WebViewClient, which calls back into the owning view after
 * the base handling of each finished page so that LoadFinished is raised.
 */
using System;

using Android.Content;
using Android.Webkit;

namespace GalveVel.Core.UI.Platform
{
    /// <summary>
    /// Android web view that raises LoadFinished each time a page has finished loading.
    /// </summary>
    public class BrowserView : Android.Webkit.WebView
    {
        public event EventHandler<EventArgs> LoadFinished;

        public BrowserView(Context context)
            : base(context)
        {
            this.SetWebViewClient(new BrowserClient(this));
        }

        protected void OnLoadFinished()
        {
            if (this.LoadFinished != null)
                this.LoadFinished(this, EventArgs.Empty);
        }

        /// <summary>
        /// Holds its owner so the client's page callback can reach the view's protected
        /// OnLoadFinished.
        /// </summary>
        private class BrowserClient : WebViewClient
        {
            private readonly BrowserView _owner;

            public BrowserClient(BrowserView owner)
            {
                _owner = owner;
            }

            public override void OnPageFinished(Android.Webkit.WebView view, string url)
            {
                base.OnPageFinished(view, url);
                _owner.OnLoadFinished();
            }
        }
    }
}
