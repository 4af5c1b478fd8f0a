using System;
using System.ServiceModel;
using System.Timers;
using RalleZa.Types;

namespace RalleZa.CommandHandlers.Communication
{
    /// <summary>
    /// Serves a local server object at an address of the local channel and drops the agents that
    /// stopped renewing their registration, every 5 seconds.
    /// </summary>
    internal sealed class LocalServerHost : IDisposable
    {
        private static readonly object StartLock = new object();
        private readonly LocalServer localServer;
        private readonly Func<string> address;
        private ServiceHost serviceHost;
        private Timer cleanUpTimer;

        public LocalServerHost(LocalServer localServer, Func<string> address)
        {
            this.localServer = localServer;
            this.address = address;
        }

        public bool IsStarted => serviceHost != null;

        public void Start()
        {
            if (serviceHost != null)
            {
                return;
            }
            ServiceHost host;
            // The agent starts its two servers on two threads, and Mono's configuration system
            // fails when two hosts read the service model's sections at once ("Collection was
            // modified"): one host is made and opened at a time.
            lock (StartLock)
            {
                host = new ServiceHost(localServer);
                host.AddServiceEndpoint(typeof(ILocalServer), LocalChannel.CreateBinding(), address());
                host.Open();
            }
            serviceHost = host;
            cleanUpTimer = new Timer(5000);
            cleanUpTimer.Elapsed += OnCleanUp;
            cleanUpTimer.Start();
            TraceLog.Trace("LocalServer", "Listening at " + address(), false);
        }

        public void Stop()
        {
            if (cleanUpTimer != null)
            {
                cleanUpTimer.Elapsed -= OnCleanUp;
                cleanUpTimer.Dispose();
                cleanUpTimer = null;
            }
            if (serviceHost != null)
            {
                try
                {
                    serviceHost.Close(TimeSpan.FromSeconds(5));
                }
                catch
                {
                    serviceHost.Close(TimeSpan.FromSeconds(5));
                }
                serviceHost = null;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void OnCleanUp(object sender, ElapsedEventArgs e)
        {
            Timer timer = cleanUpTimer;
            timer?.Stop();
            try
            {
                localServer.ClearExpiredUserAgents();
            }
            catch (Exception ex)
            {
                TraceLog.Trace("LocalServer", ex);
            }
            if (timer != null && cleanUpTimer == timer)
            {
                timer.Start();
            }
        }
    }
}
