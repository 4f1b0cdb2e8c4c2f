/*
 * Builds and sends one HTTP request per call and reports back only through callbacks.
 * SubmitRequest joins the base url and action with CombineUrl, turns the parameters into a body
 * with EncodeParameters, hands that body to the submitted callback, and then sends the request.
 * After the send, exactly one of the succeeded or failed callbacks runs. The only state shared
 * between calls is the static cookie container used by CookieStore.Shared requests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

using Newtonsoft.Json;

namespace GalveVel.Core.Helpers
{
    /// <summary>
    /// Sends the requests that WebAction builds. The request runs on a worker thread; the callbacks
    /// are called there: submitted with the request body, succeeded with the response body, failed
    /// with the error message.
    /// </summary>
    public static class WebHelper
    {
        #region Fields

        /// <summary>
        /// Cookies kept between requests that use CookieStore.Shared.
        /// </summary>
        private static readonly CookieContainer _sharedCookies = new CookieContainer();

        #endregion

        #region Methods

        public static void SubmitRequest(string url, string action, string method, CookieStore cookieStore,
            KeyValuePair<string, string>[] headers, string contentType, object parameters, bool noCache,
            Action<Stream> submittedCallback, Action<Stream> succededCallback, Action<string> failedCallback)
        {
            // The method returns at once; every step below, callbacks included, runs later on a
            // pool thread.
            Task.Run(() =>
            {
                try
                {
                    // With the shared store, cookies set by one response go out with later shared
                    // requests; any other store starts each request with no cookies.
                    var cookies = cookieStore == CookieStore.Shared ? _sharedCookies : new CookieContainer();
                    using (var client = new HttpClient(new HttpClientHandler { CookieContainer = cookies }))
                    using (var request = new HttpRequestMessage(new HttpMethod(method ?? "GET"), CombineUrl(url, action)))
                    {
                        // A null headers array throws here and ends in failedCallback.
                        foreach (var header in headers)
                            request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                        if (noCache)
                            request.Headers.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue { NoCache = true };

                        byte[] body = EncodeParameters(contentType, parameters);
                        // Null parameters give no body, so neither content nor a Content-Type
                        // header is set.
                        if (body != null)
                        {
                            request.Content = new ByteArrayContent(body);
                            request.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
                        }

                        // The stream is read-only and is empty when there is no body; it is handed
                        // over before the request is sent.
                        if (submittedCallback != null)
                            submittedCallback(new MemoryStream(body ?? new byte[0], false));

                        using (var response = client.Send(request))
                        {
                            // A failure status such as 404 is reported as "404 Not Found", and the
                            // succeeded callback is not called.
                            if (!response.IsSuccessStatusCode)
                            {
                                if (failedCallback != null)
                                    failedCallback(string.Format("{0} {1}", (int)response.StatusCode, response.ReasonPhrase));
                                return;
                            }

                            // The response is disposed once the callback returns, so the callback
                            // must finish reading the stream before then.
                            if (succededCallback != null)
                                succededCallback(response.Content.ReadAsStream());
                        }
                    }
                }
                catch (Exception e)
                {
                    // Exceptions thrown by the callbacks themselves also land here and are
                    // reported only by their message.
                    if (failedCallback != null)
                        failedCallback(e.Message);
                }
            });
        }

        #endregion

        #region Private Methods

        private static string CombineUrl(string url, string action)
        {
            if (string.IsNullOrEmpty(action))
                return url;

            return url.TrimEnd('/') + "/" + action.TrimStart('/');
        }

        /// <summary>
        /// A string is sent as it is, a set of name/value pairs as a form, anything else as JSON.
        /// </summary>
        private static byte[] EncodeParameters(string contentType, object parameters)
        {
            if (parameters == null)
                return null;

            if (parameters is string)
                return Encoding.UTF8.GetBytes((string)parameters);

            var pairs = parameters as IEnumerable<KeyValuePair<string, string>>;
            // Pairs are form-encoded only under the form content type; with any other type they
            // fall through to JSON. A null value is sent as "a=".
            if (pairs != null && contentType == WebContentTypes.ApplicationFormUrlEncoded)
                return Encoding.UTF8.GetBytes(string.Join("&", pairs.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? string.Empty))));

            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(parameters));
        }

        #endregion
    }
}
