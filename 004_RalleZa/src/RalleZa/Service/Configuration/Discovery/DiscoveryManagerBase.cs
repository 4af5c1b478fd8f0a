using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using RalleZa.Discovery.Services;
using RalleZa.Discovery.Types;
using RalleZa.Service.Configuration.Discovery.Interfaces;
using RalleZa.Types;
using RalleZa.Types.Discovery;

namespace RalleZa.Service.Configuration.Discovery
{
    /// <summary>
    /// The scan cycle both discovery managers share: Start runs one scan on a background thread,
    /// Stop cancels it; the systems found are kept by IP address, each keeping the time it was
    /// first seen. StatusUpdateRequested is raised when a scan starts and ends, DiscoveryScanEnded
    /// when it ends (also after a failure or a cancellation).
    /// </summary>
    public abstract class DiscoveryManagerBase : IDiscoveryStatusRequester, IDisposable
    {
        protected readonly object SyncRoot = new object();
        protected readonly Dictionary<string, DiscoveredSystem> Systems = new Dictionary<string, DiscoveredSystem>(StringComparer.OrdinalIgnoreCase);
        private readonly string logSource;
        private CancellationTokenSource cancellation;
        private DateTime? startDiscovery;
        private DateTime? endDiscovery;
        private string lastError;
        private bool disposed;

        protected DiscoveryManagerBase(string logSource)
        {
            this.logSource = logSource;
        }

        public event Action StatusUpdateRequested;

        public event Action DiscoveryScanEnded;

        public bool IsDiscovering
        {
            get
            {
                lock (SyncRoot)
                {
                    return cancellation != null;
                }
            }
        }

        bool IDiscoveryStatusRequester.IsStatusUpdateRequired => IsDiscovering;

        public void Start()
        {
            CancellationTokenSource source;
            lock (SyncRoot)
            {
                if (disposed || cancellation != null)
                {
                    return;
                }

                source = cancellation = new CancellationTokenSource();
                startDiscovery = DateTime.UtcNow;
                lastError = null;
            }

            RaiseStatusUpdateRequested();
            new Thread(() => RunScan(source)) { IsBackground = true, Name = logSource + " scan" }.Start();
        }

        public void Stop()
        {
            lock (SyncRoot)
            {
                cancellation?.Cancel();
            }
        }

        public IList<DiscoveredSystem> GetDiscoveredSystems(bool includePersisted)
        {
            lock (SyncRoot)
            {
                var systems = Systems.Values.ToList();
                if (includePersisted)
                {
                    systems.AddRange(ReadPersistedSystems().Where(s => !Systems.ContainsKey(s.IPAddress)));
                }

                return systems;
            }
        }

        /// <param name="includeCounts">Fill in the number of systems found.</param>
        public DiscoveryProbeStatus GetProbeStatus(bool includeCounts)
        {
            lock (SyncRoot)
            {
                return new DiscoveryProbeStatus
                {
                    Status = cancellation != null ? DiscoveryStatus.Discovering : DiscoveryStatus.Idle,
                    StatusString = cancellation != null ? "Discovering" : lastError ?? "Idle",
                    StartDiscovery = startDiscovery,
                    EndDiscovery = endDiscovery,
                    TotalSystemsDiscovered = includeCounts ? Systems.Count : 0
                };
            }
        }

        public void Dispose()
        {
            lock (SyncRoot)
            {
                disposed = true;
                cancellation?.Cancel();
            }
        }

        /// <summary>Runs the scan and takes in what it found; throws to fail the scan.</summary>
        protected abstract void Scan(CancellationToken token);

        /// <summary>The systems earlier scans kept in the settings, as discovered systems.</summary>
        protected abstract IEnumerable<DiscoveredSystem> ReadPersistedSystems();

        protected void RaiseStatusUpdateRequested()
        {
            StatusUpdateRequested?.Invoke();
        }

        /// <summary>
        /// Adds the system, or updates the one at its address: its FirstSeen and its methods stay,
        /// and what this finding does not tell (MAC, host name, OS, agent) is kept from before.
        /// </summary>
        protected void Merge(DiscoveredSystem found)
        {
            lock (SyncRoot)
            {
                if (Systems.TryGetValue(found.IPAddress, out var known))
                {
                    found.FirstSeen = known.FirstSeen;
                    found.MACAddress = found.MACAddress ?? known.MACAddress;
                    found.HostName = found.HostName ?? known.HostName;
                    found.DeviceType = found.DeviceType ?? known.DeviceType;
                    found.OS = found.OS ?? known.OS;
                    found.AgentIdentifier = found.AgentIdentifier ?? known.AgentIdentifier;
                    found.DiscoveryMethods = (known.DiscoveryMethods ?? new List<DiscoveryMethod>())
                        .Union(found.DiscoveryMethods ?? new List<DiscoveryMethod>()).ToList();
                }

                Systems[found.IPAddress] = found;
            }
        }

        protected static DiscoveredSystem ToDiscoveredSystem(Device device, DiscoveryMethod? method)
        {
            var now = DateTime.UtcNow;
            return new DiscoveredSystem
            {
                IPAddress = device.IpAddress,
                MACAddress = string.IsNullOrEmpty(device.MacAddress) ? null : device.MacAddress,
                HostName = string.IsNullOrEmpty(device.HostName) ? null : device.HostName,
                DeviceType = device.DeviceType == DeviceType.Unknown ? null : device.DeviceType.ToString(),
                OS = string.IsNullOrEmpty(device.OsName) ? null : new DiscoveredOS { Name = device.OsName, Family = device.OsFamily, Vendor = device.OsVendor },
                DiscoveryMethods = method == null ? new List<DiscoveryMethod>() : new List<DiscoveryMethod> { method.Value },
                FirstSeen = now,
                LastUpdate = now
            };
        }

        /// <summary>Runs the probe through 014's scanner; the probe is nmap, found on the PATH unless in the folder given.</summary>
        protected NetworkScanner CreateScanner(string probeFolder)
        {
            return new NetworkScanner(new ScannerContext(probeFolder, logSource), new ScannerContext(probeFolder, logSource));
        }

        protected void Log(string message)
        {
            TraceLog.Trace(logSource, message, true);
        }

        private void RunScan(CancellationTokenSource source)
        {
            try
            {
                Scan(source.Token);
            }
            catch (OperationCanceledException)
            {
                Log("Scan cancelled");
            }
            catch (Exception ex)
            {
                TraceLog.Trace(logSource, ex);
                lock (SyncRoot)
                {
                    lastError = "Scan failed: " + ex.Message;
                }
            }
            finally
            {
                lock (SyncRoot)
                {
                    cancellation = null;
                    endDiscovery = DateTime.UtcNow;
                }

                source.Dispose();
                RaiseStatusUpdateRequested();
                DiscoveryScanEnded?.Invoke();
            }
        }

        private sealed class ScannerContext : IPathProvider, ILogger
        {
            private readonly string probeFolder;
            private readonly string logSource;

            public ScannerContext(string probeFolder, string logSource)
            {
                this.probeFolder = probeFolder;
                this.logSource = logSource;
            }

            public string ProbePath
            {
                get
                {
                    var bundled = probeFolder == null ? null : System.IO.Path.Combine(probeFolder, "nmap.exe");
                    return bundled != null && System.IO.File.Exists(bundled) ? bundled : "nmap";
                }
            }

            public void Log(string message, bool debugOnly = false)
            {
                TraceLog.Trace(logSource, message, debugOnly);
            }
        }
    }
}
