using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// Fetches each web address of the list; an address that answers with an error status, or
    /// not at all, is reported once it has failed for RuntimeSettings.NotificationOnWebSiteNotAvailableMinutes
    /// (at once when 0), with what went wrong in its StatusString. A good answer clears it. Each
    /// address's last result and its last answer times (-1 for a failure) are kept for the agent's
    /// reports.
    /// </summary>
    public sealed class WebUrlChecker
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        /// <summary>The answer times kept per address, as many as the agent keeps of its other histories.</summary>
        private const int HistoryLength = 50;

        private readonly ConcurrentDictionary<string, DateTime> failingSince = new ConcurrentDictionary<string, DateTime>();

        private readonly ConcurrentDictionary<string, WebUrl> lastResults = new ConcurrentDictionary<string, WebUrl>();

        private readonly ConcurrentDictionary<string, List<long>> responseTimes = new ConcurrentDictionary<string, List<long>>();

        public event Action<WebUrl> OnError;

        public void Check(List<WebUrl> urls)
        {
            foreach (WebUrl url in urls ?? new List<WebUrl>())
            {
                Stopwatch watch = Stopwatch.StartNew();
                string status = Fetch(url.Url);
                string key = url.GetHaskKey();
                Record(url, status, status == null ? watch.ElapsedMilliseconds : -1);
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

        /// <summary>The address as its last check left it; null before its first check.</summary>
        public WebUrl GetLastResult(WebUrl url)
        {
            return lastResults.TryGetValue(url.GetHaskKey(), out WebUrl result) ? result : null;
        }

        /// <summary>The answer times of the address in milliseconds, oldest first; empty before its first check.</summary>
        public List<long> GetResponseTimes(string address)
        {
            if (!responseTimes.TryGetValue(address ?? string.Empty, out List<long> times))
            {
                return new List<long>();
            }
            lock (times)
            {
                return new List<long>(times);
            }
        }

        private void Record(WebUrl url, string status, long responseTime)
        {
            List<long> times = responseTimes.GetOrAdd(url.GetHaskKey(), key => new List<long>());
            lock (times)
            {
                times.Add(responseTime);
                if (times.Count > HistoryLength)
                {
                    times.RemoveAt(0);
                }
            }
            lastResults[url.GetHaskKey()] = new WebUrl { Name = url.Name, Url = url.Url, Status = status == null ? WebUrlStatus.Available : WebUrlStatus.NotAvailable, StatusString = status };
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
