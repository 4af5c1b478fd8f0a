/*
 * Probes a URL with one HTTP request on a background thread and reports the outcome through the
 * OnResult event. Check starts CheckSync, which builds a new request for each attempt through
 * CreateWebRequest; that sets the timeout, the proxy from GetProxy, the user agent and the method.
 * CheckSync retries on WebException up to ExceptionRetryCount times, then raises the event once
 * per check. The event carries the elapsed time and status code, or a negative code and the
 * exception. Proxy, timeout and retry settings are read when each request is built, so they belong
 * before Check.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Threading;

namespace ELLEDEX.Framework.Utils.Net
{
    public class WebUrl
    {
        public enum RequestMethod
        {
            HEAD,
            GET,
            POST
        }

        private string urlm_WebUrl;
        private object tagm_WebUrl;
        private bool checkingm_WebUrl;
        private bool useSystemProxySettingsm_WebUrl;
        private ProxySettings proxySettingsm_WebUrl;
        private RequestMethod requestMethodm_WebUrl;
        private string userAgentm_WebUrl;
        private int timeoutMillisecondsm_WebUrl = 5000;
        private int exceptionRetryCountm_WebUrl;

        public string Url
        {
            get
            {
                return urlm_WebUrl;
            }
        }

        public object Tag
        {
            get
            {
                return tagm_WebUrl;
            }
            set
            {
                tagm_WebUrl = value;
            }
        }

        public bool IsChecking
        {
            get
            {
                return checkingm_WebUrl;
            }
        }

        public int TimeoutMilliseconds
        {
            get
            {
                return timeoutMillisecondsm_WebUrl;
            }
            set
            {
                timeoutMillisecondsm_WebUrl = value;
            }
        }

        public int ExceptionRetryCount
        {
            get
            {
                return exceptionRetryCountm_WebUrl;
            }
            set
            {
                exceptionRetryCountm_WebUrl = value;
            }
        }

        private ResultDelegate OnResultEvent;

        public event ResultDelegate OnResult
        {
            add
            {
                ResultDelegate previous;
                // Subscribes without a lock by combining the handler with a snapshot of the list
                // and swapping it in only if the field still holds that snapshot. If another
                // thread changed the field meanwhile, CompareExchange returns the newer list and
                // the loop retries with it, so concurrent subscriptions are not lost.
                ResultDelegate tmpEvent = OnResultEvent;
                do
                {
                    previous = tmpEvent;
                    ResultDelegate combined = (ResultDelegate)Delegate.Combine(previous, value);
                    tmpEvent = System.Threading.Interlocked.CompareExchange(ref OnResultEvent, combined, previous);
                }
                while (!ReferenceEquals(tmpEvent, previous));
            }
            remove
            {
                ResultDelegate previous;
                ResultDelegate tmpEvent = OnResultEvent;
                do
                {
                    previous = tmpEvent;
                    // Uses the same retry scheme as add; removing a handler that was never
                    // subscribed leaves the list unchanged.
                    ResultDelegate removed = (ResultDelegate)Delegate.Remove(previous, value);
                    tmpEvent = System.Threading.Interlocked.CompareExchange(ref OnResultEvent, removed, previous);
                }
                while (!ReferenceEquals(tmpEvent, previous));
            }
        }

        /// <summary>
        /// Failure calls pass -1 as the response time. The statusCode is -1 for HTTP error
        /// responses, -2 for other WebException failures and -3 for any other exception.
        /// </summary>
        public delegate void ResultDelegate(WebUrl sender, long responseTimeMilliseconds, int statusCode, bool success, Exception ex);

        public WebUrl(string url, RequestMethod requestMethod = RequestMethod.HEAD, string userAgent = null)
        {
            urlm_WebUrl = url;
            requestMethodm_WebUrl = requestMethod;
            userAgentm_WebUrl = userAgent;
        }

        public void SetProxySettings(bool useSystemProxySettings = false, ProxySettings proxySettings = null)
        {
            useSystemProxySettingsm_WebUrl = useSystemProxySettings;
            proxySettingsm_WebUrl = proxySettings;
        }

        public void Check()
        {
            // While an earlier check's worker thread still has the flag set, this returns without
            // starting another thread.
            if (checkingm_WebUrl)
            {
                return;
            }

            var threadWebUrl = new Thread(CheckSync);
            threadWebUrl.Priority = ThreadPriority.BelowNormal;
            threadWebUrl.Start();
        }

        private void CheckSync()
        {
            checkingm_WebUrl = true;
            try
            {
                var stopwatch = new Stopwatch();
                int exceptionCount = 0;
                // Allows ExceptionRetryCount + 1 attempts. With a count of 2, attempts run at
                // exceptionCount 0, 1 and 2, and the third WebException is rethrown; the default
                // of 0 gives one attempt.
                while (exceptionCount <= exceptionRetryCountm_WebUrl)
                {
                    // A new request is built on each pass because an HttpWebRequest can be sent
                    // only once.
                    HttpWebRequest request = CreateWebRequest();
                    stopwatch.Reset();
                    stopwatch.Start();

                    try
                    {
                        int statusCode;
                        // HttpWebRequest throws a WebException with ProtocolError for 4xx and 5xx
                        // replies, so those replies reach the catch below and are retried like
                        // network errors.
                        using (var response = (HttpWebResponse)request.GetResponse())
                        {
                            statusCode = (int)(response.StatusCode);
                        }
                        stopwatch.Stop();

                        // statusCode >= 400 are error codes (Bad Request, Not Found, etc.)
                        bool success = statusCode < 400;
                        // The event is raised on this worker thread, not on the thread that called
                        // Check.
                        OnTestResult(stopwatch.ElapsedMilliseconds, statusCode, success, null);
                        break;
                    }

                    catch (WebException)
                    {
                        exceptionCount += 1;
                        if (exceptionCount <= exceptionRetryCountm_WebUrl)
                        {
                            continue;
                        }
                        // Rethrow last exception to outer code-block
                        throw;
                    }
                }
            }
            catch (WebException ex)
            {
                // Out of retries: an HTTP error status reports -1, and other web failures such as
                // timeouts or name resolution errors report -2.
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    OnTestResult(-1, -1, false, ex);
                }
                else
                {
                    OnTestResult(-1, -2, false, ex);
                }
            }
            catch (Exception ex)
            {
                // Non-web errors are not retried and report -3. Examples are a malformed URL in
                // WebRequest.Create, or a non-HTTP scheme that fails the cast.
                OnTestResult(-1, -3, false, ex);
            }
            finally
            {
                // Cleared on every exit, so a later Check can start again.
                checkingm_WebUrl = false;
            }
        }

        private HttpWebRequest CreateWebRequest()
        {
            var request = (HttpWebRequest)WebRequest.Create(urlm_WebUrl);

            // Timeout needs to be set on all three components
            request.Timeout = timeoutMillisecondsm_WebUrl;
            // With keep-alive off and short service-point lease and idle times, a pooled
            // connection is not reused, so each timed attempt opens its own connection.
            request.KeepAlive = false;
            request.Proxy = GetProxy();
            request.ServicePoint.ConnectionLeaseTimeout = timeoutMillisecondsm_WebUrl;
            request.ServicePoint.MaxIdleTime = timeoutMillisecondsm_WebUrl;
            // Each request gets a new cookie container, so no cookies carry over between attempts
            // or checks.
            request.CookieContainer = new CookieContainer();
            if (!string.IsNullOrWhiteSpace(userAgentm_WebUrl))
            {
                request.UserAgent = userAgentm_WebUrl;
            }

            // Any other enum value leaves the request's default method, GET.
            switch (requestMethodm_WebUrl)
            {
                case RequestMethod.GET:
                    {
                        request.Method = "GET";
                        break;
                    }
                case RequestMethod.POST:
                    {
                        request.Method = "POST";
                        break;
                    }
                case RequestMethod.HEAD:
                    {
                        request.Method = "HEAD";
                        break;
                    }
            }

            return request;
        }

        private IWebProxy GetProxy()
        {
            // Explicit settings take precedence over the system proxy. With neither, a null proxy
            // makes the request connect directly.
            if (proxySettingsm_WebUrl != null)
            {
                return new WebProxy(proxySettingsm_WebUrl.Server, proxySettingsm_WebUrl.Port) { Credentials = new NetworkCredential(proxySettingsm_WebUrl.Username, proxySettingsm_WebUrl.Password) };
            }
            else if (useSystemProxySettingsm_WebUrl)
            {
                return WebRequest.GetSystemWebProxy();
            }
            else
            {
                return null;
            }
        }

        private void OnTestResult(long responseTimeMilliseconds, int statusCode, bool success, Exception ex)
        {
            // With no subscribers the result is dropped.
            if (OnResultEvent != null)
            {
                OnResultEvent(this, responseTimeMilliseconds, statusCode, success, ex);
            }
        }
    }
}
