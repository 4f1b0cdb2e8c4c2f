using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GalveVel.Core.Helpers
{
    /// <summary>
    /// Represents a web resource to be contacted sending a request.
    /// </summary>
    public class WebAction
    {
        #region Fields

        /// <summary>
        /// Each builder method below changes this instance and returns it, so calls can be chained
        /// before Submit.
        /// </summary>
        private string _url;
        private string _action;
        private string _method;
        private CookieStore _cookieStore;
        private Dictionary<string, string> _headers;
        private string _contentType;
        private object _parameters;
        private bool _noCache;
        private Action<Stream> _submittedCallback;
        private Action<Stream> _succededCallback;
        private Action<string> _failedCallback;

        #endregion

        #region Constructors

        /// <summary>
        /// The defaults are the shared cookie store, a form-encoded content type, no parameters and
        /// caching disabled.
        /// </summary>
        public WebAction(string url, string action, string method)
        {
            _url = url;
            _action = action;
            _method = method;
            _cookieStore = CookieStore.Shared;
            _headers = new Dictionary<string, string>();
            _contentType = "application/x-www-form-urlencoded";
            _noCache = true;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Caching is disabled unless this is called.
        /// </summary>
        public WebAction UseCache()
        {
            _noCache = false;

            return this;
        }

        /// <summary>
        /// Sets the cookie store to use for the request.
        /// </summary>
        /// <param name="cookieStore">The cookie store to use for the request.</param>
        public WebAction SetCookieStore(CookieStore cookieStore)
        {
            _cookieStore = cookieStore;

            return this;
        }

        /// <summary>
        /// Add a header to the web request.
        /// </summary>
        /// <param name="name">The name of the header to set.</param>
        /// <param name="value">The header value.</param>
        public WebAction AddHeader(string name, string value)
        {
            // A header name added again replaces the earlier value instead of adding a second
            // entry.
            if(_headers.ContainsKey(name))
            {
                _headers[name] = value;
            }
            else
            {
                _headers.Add(name, value);
            }

            return this;
        }

        /// <summary>
        /// Sets the parameters to send with the request.
        /// <para>Parameter <paramref name="parameters" /> can ba an object handling JSON serialization, or an HTML form.</para>
        /// </summary>
        /// <param name="contentType">The content type of the parameters.</param>
        /// <param name="parameters">An object containing parameters.</param>
        public WebAction AddParameters(string contentType, object parameters)
        {
            // This replaces both the default content type and any parameters set earlier. Only one
            // parameter object is kept per request.
            _contentType = contentType;
            _parameters = parameters;

            return this;
        }

        /// <summary>
        /// Sets the result callback that will be exceuted once the response has been produced
        /// by the remote web resource.
        /// </summary>
        /// <param name="callback">The result callback.</param>
        public WebAction WhenSubmitted(Action<Stream> callback)
        {
            // Each When... method keeps only the last callback given, and any of them may stay
            // null.
            _submittedCallback = callback;

            return this;
        }

        /// <summary>
        /// Sets the result callback that will be exceuted once the response will complete data downloading.
        /// </summary>
        /// <param name="callback">The result callback.</param>
        public WebAction WhenSucceded(Action<Stream> callback)
        {
            _succededCallback = callback;

            return this;
        }

        /// <summary>
        /// Sets the error callback to execute if somethind went wrong during the request.
        /// </summary>
        /// <param name="callback">The error callback.</param>
        public WebAction WhenFailed(Action<string> callback)
        {
            _failedCallback = callback;

            return this;
        }

        /// <summary>
        /// Starts a request toward a web resource.
        /// </summary>
        public void Submit()
        {
            // Headers are copied into an array at submit time, so later AddHeader calls do not
            // affect a request that has already been submitted.
            WebHelper.SubmitRequest(_url, _action, _method, _cookieStore,
                _headers.ToArray(), _contentType, _parameters, _noCache,
                _submittedCallback, _succededCallback, _failedCallback);
        }

        #endregion
    }
}
