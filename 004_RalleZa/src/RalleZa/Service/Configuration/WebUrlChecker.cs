using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// Fetches each web address of the list; an address that answers with an error status, or
    /// not at all, is reported once it has failed for RuntimeSettings.NotificationOnWebSiteNotAvailableMinutes
    /// (at once when 0), with what went wrong in its StatusString. A good answer clears it.
    /// </summary>
    public sealed class WebUrlChecker
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        private readonly ConcurrentDictionary<string, DateTime> failingSince = new ConcurrentDictionary<string, DateTime>();

        public event Action<WebUrl> OnError;

        public void Check(List<WebUrl> urls)
        {
            foreach (WebUrl url in urls ?? new List<WebUrl>())
            {
                string status = Fetch(url.Url);
                string key = url.GetHaskKey();
                if (status == null)
                {
                    failingSince.TryRemove(key, out _);
                    continue;
                }
                DateTime since = failingSince.GetOrAdd(key, DateTime.UtcNow);
                if ((DateTime.UtcNow - since).TotalMinutes >= RuntimeSettings.NotificationOnWebSiteNotAvailableMinutes)
                {
                    url.StatusString = status;
                    OnError?.Invoke(url);
                }
            }
        }

        /// <summary>Null when the address answered with a success or redirect status, else what went wrong.</summary>
        private static string Fetch(string address)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(address);
                request.Method = "GET";
                request.Timeout = (int)Timeout.TotalMilliseconds;
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    return (int)response.StatusCode < 400 ? null : (int)response.StatusCode + " " + response.StatusDescription;
                }
            }
            catch (WebException e) when (e.Response is HttpWebResponse answer)
            {
                using (answer)
                {
                    return (int)answer.StatusCode + " " + answer.StatusDescription;
                }
            }
            catch (Exception e) when (e is WebException || e is UriFormatException || e is NotSupportedException || e is ArgumentException)
            {
                return e.Message;
            }
        }
    }
}
