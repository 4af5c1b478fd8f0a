using System;
using System.Threading;
using RalleZa.Types;

namespace RalleZa.Service.Configuration.Management.VM
{
    /// <summary>
    /// A HyperVManager that, while MonitorEnabled, checks the virtual machines' replication health
    /// every MonitorInterval milliseconds and raises OnBadReplicationHealth for each machine in
    /// the warning or critical health that is to be notified.
    /// </summary>
    public class HyperVManagerWithTimer : HyperVManager
    {
        private readonly object sync = new object();
        private Timer timer;
        private int monitorInterval = 300000;

        public HyperVManagerWithTimer()
        {
        }

        public HyperVManagerWithTimer(IWmiNamespace wmi)
            : base(wmi)
        {
        }

        public event Action<VirtualMachineDetails> OnBadReplicationHealth;

        public bool NotifyReplicationWarning { get; set; }

        public bool NotifyReplicationCritical { get; set; }

        /// <summary>Milliseconds between two checks; a running check timer takes the new interval.</summary>
        public int MonitorInterval
        {
            get
            {
                return monitorInterval;
            }

            set
            {
                lock (sync)
                {
                    monitorInterval = value;
                    timer?.Change(value, value);
                }
            }
        }

        public bool MonitorEnabled
        {
            get
            {
                return timer != null;
            }

            set
            {
                lock (sync)
                {
                    if (value && timer == null)
                    {
                        timer = new Timer(state => CheckReplicationHealth(), null, monitorInterval, monitorInterval);
                    }
                    else if (!value && timer != null)
                    {
                        timer.Dispose();
                        timer = null;
                    }
                }
            }
        }

        private void CheckReplicationHealth()
        {
            try
            {
                foreach (VirtualMachine machine in GetVirtualMachines())
                {
                    VirtualMachineDetails details = GetVirtualMachineDetails(machine.Identifier);
                    if ((details.ReplicationHealth == VirtualMachineReplicationHealth.Warning && NotifyReplicationWarning)
                        || (details.ReplicationHealth == VirtualMachineReplicationHealth.Critical && NotifyReplicationCritical))
                    {
                        OnBadReplicationHealth?.Invoke(details);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.Trace("HyperV", ex);
            }
        }
    }
}
