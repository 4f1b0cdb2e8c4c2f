// Stands in for Android.Webkit.WebView and WebViewClient: a browser view. There is no web engine
// here: a loaded page is shown as blank, but the page history and the client's "page finished"
// call (made later, on the UI thread) work as on a device.
using System.Collections.Generic;

using Android.Content;
using Android.Views;

namespace Android.Webkit
{
    public class WebViewClient
    {
        public virtual void OnPageFinished(WebView view, string url)
        {
        }
    }

    public class WebView : ViewGroup
    {
        private readonly List<string> _history = new List<string>();
        private WebViewClient _client = new WebViewClient();

        public WebView(Context context)
            : base(context)
        {
        }

        public string Url
        {
            get { return _history.Count > 0 ? _history[_history.Count - 1] : null; }
        }

        public void SetWebViewClient(WebViewClient client)
        {
            _client = client ?? new WebViewClient();
        }

        public void LoadUrl(string url)
        {
            _history.Add(url);
            // As on a device, the page finishes loading later, on the UI thread.
            Android.App.UiThread.Post(() => _client.OnPageFinished(this, url));
        }

        public bool CanGoBack()
        {
            return _history.Count > 1;
        }

        public void GoBack()
        {
            if (!CanGoBack())
                return;
            _history.RemoveAt(_history.Count - 1);
            string url = Url;
            Android.App.UiThread.Post(() => _client.OnPageFinished(this, url));
        }
    }
}
