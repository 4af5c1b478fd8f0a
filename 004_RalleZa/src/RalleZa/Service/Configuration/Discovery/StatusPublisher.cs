using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using RalleZa.Service.Configuration.Discovery.Interfaces;
using RalleZa.Types;

namespace RalleZa.Service.Configuration.Discovery
{
    /// <summary>
    /// Sends a probe status to the server: once per requested update, at most once per interval
    /// (requests inside the interval are sent together at its end), and once per interval for as
    /// long as a registered requester is busy. A null status is not sent; a failed read is logged.
    /// </summary>
    public sealed class StatusPublisher<T> : IStatusPublisher where T : class
    {
        private readonly TimeSpan interval;
        private readonly Func<T> getStatus;
        private readonly Action<T> sendStatus;
        private readonly List<IDiscoveryStatusRequester> requesters = new List<IDiscoveryStatusRequester>();
        private readonly object syncRoot = new object();
        private readonly Timer timer;
        private DateTime lastSent = DateTime.MinValue;
        private bool pending;
        private bool disposed;

        public StatusPublisher(TimeSpan interval, Func<T> getStatus, Action<T> sendStatus)
        {
            this.interval = interval;
            this.getStatus = getStatus;
            this.sendStatus = sendStatus;
            timer = new Timer(OnTimer, null, interval, interval);
        }

        public void RegisterStatusRequester(IDiscoveryStatusRequester requester)
        {
            lock (syncRoot)
            {
                if (requester != null && !requesters.Contains(requester))
                {
                    requesters.Add(requester);
                }
            }
        }

        public void UnregisterStatusRequester(IDiscoveryStatusRequester requester)
        {
            lock (syncRoot)
            {
                requesters.Remove(requester);
            }
        }

        public void RequestStatusUpdate()
        {
            lock (syncRoot)
            {
                if (disposed)
                {
                    return;
                }

                if (DateTime.UtcNow - lastSent < interval)
                {
                    pending = true;
                    return;
                }

                lastSent = DateTime.UtcNow;
            }

            ThreadPool.QueueUserWorkItem(state => Publish());
        }

        public void Dispose()
        {
            lock (syncRoot)
            {
                disposed = true;
                requesters.Clear();
            }

            timer.Dispose();
        }

        private void OnTimer(object state)
        {
            lock (syncRoot)
            {
                if (disposed || !(pending || requesters.Any(r => r.IsStatusUpdateRequired)))
                {
                    return;
                }

                pending = false;
                lastSent = DateTime.UtcNow;
            }

            Publish();
        }

        private void Publish()
        {
            try
            {
                var status = getStatus();
                if (status != null)
                {
                    sendStatus(status);
                }
            }
            catch (Exception ex)
            {
                TraceLog.Trace("Discovery", ex);
            }
        }
    }
}
