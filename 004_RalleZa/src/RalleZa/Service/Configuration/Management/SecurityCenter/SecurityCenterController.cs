using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using RalleZa.Types;

namespace RalleZa.Service.Configuration.Management.SecurityCenter
{
    /// <summary>
    /// Reads the security products from the Windows security center and watches them: every
    /// StatusChangeCheckInterval milliseconds the products are read again, and an antivirus that is
    /// disabled or outdated, or a firewall that is disabled while no other firewall is enabled, is
    /// raised once it has stayed so for NotificationDelayInSeconds. Each bad state is raised once,
    /// until the product is well again; the Persister keeps this across starts.
    /// </summary>
    public sealed class SecurityCenterController : IDisposable
    {
        private readonly Timer timer;
        private readonly object syncRoot = new object();
        private readonly Dictionary<string, SecurityProductState> states;

        public SecurityCenterController()
        {
            states = (Persister ?? new SecurityProductStatePersister()).Load();
            timer = new Timer(StatusChangeCheckInterval) { AutoReset = true };
            timer.Elapsed += (sender, e) => CheckStatus();
            timer.Start();
        }

        public static SecurityProductStatePersister Persister { get; set; }

        public event Action<AntivirusProduct> OnAntivirusDisabled;

        public event Action<AntivirusProduct> OnAntivirusOutdated;

        public event Action<FirewallProduct> OnFirewallDisabled;

        /// <summary>Milliseconds between two reads of the products (60000 until set).</summary>
        public double StatusChangeCheckInterval
        {
            get => timer?.Interval ?? 60000.0;
            set => timer.Interval = value;
        }

        /// <summary>How long a bad state lasts before it is raised.</summary>
        public uint NotificationDelayInSeconds { get; set; }

        /// <summary>
        /// The antivirus and firewall products with their states decoded from the security center's
        /// product state (the "on" nibble 1 means enabled; a signature byte other than 0 means
        /// outdated), the Windows firewall and User Account Control.
        /// </summary>
        public static List<SecurityProduct> GetSecurityProducts()
        {
            var products = new List<SecurityProduct>();
            foreach (var entry in WindowsSecurityCenter.GetEntries())
            {
                switch (entry.Kind)
                {
                    case SecurityCenterEntryKind.Antivirus:
                        products.Add(new AntivirusProduct
                        {
                            Name = entry.DisplayName,
                            StatusCode = (int)entry.ProductState,
                            Enabled = ((entry.ProductState >> 12) & 0xF) == 1,
                            Updated = (entry.ProductState & 0xFF) == 0,
                            Version = entry.Version,
                            Manufacturer = entry.Manufacturer
                        });
                        break;
                    case SecurityCenterEntryKind.Firewall:
                        products.Add(new FirewallProduct
                        {
                            Name = entry.DisplayName,
                            Id = entry.InstanceGuid,
                            StatusCode = (int)entry.ProductState,
                            Enabled = ((entry.ProductState >> 12) & 0xF) == 1
                        });
                        break;
                    case SecurityCenterEntryKind.WindowsFirewall:
                        products.Add(new FirewallProduct { Name = entry.DisplayName, Id = "WindowsFirewall", Enabled = entry.Enabled, CanEdit = true, BuiltIn = true });
                        break;
                    case SecurityCenterEntryKind.UserAccountControl:
                        products.Add(new UserAccessControlProduct { Name = entry.DisplayName, Enabled = entry.Enabled });
                        break;
                }
            }

            return products;
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        private void CheckStatus()
        {
            List<SecurityProduct> products;
            try
            {
                products = GetSecurityProducts();
            }
            catch (Exception ex)
            {
                TraceLog.Trace("SecurityCenter", ex);
                return;
            }

            var raise = new List<Action>();
            lock (syncRoot)
            {
                var bad = new HashSet<string>();
                bool anyFirewallEnabled = products.OfType<FirewallProduct>().Any(f => f.Enabled == true);
                foreach (var antivirus in products.OfType<AntivirusProduct>())
                {
                    if (antivirus.Enabled == false)
                    {
                        Watch("Antivirus disabled:" + antivirus.Name, bad, raise, () => OnAntivirusDisabled?.Invoke(antivirus));
                    }

                    if (antivirus.Updated == false)
                    {
                        Watch("Antivirus outdated:" + antivirus.Name, bad, raise, () => OnAntivirusOutdated?.Invoke(antivirus));
                    }
                }

                foreach (var firewall in products.OfType<FirewallProduct>().Where(f => f.Enabled == false && !anyFirewallEnabled))
                {
                    Watch("Firewall disabled:" + firewall.Name, bad, raise, () => OnFirewallDisabled?.Invoke(firewall));
                }

                foreach (var recovered in states.Keys.Where(k => !bad.Contains(k)).ToList())
                {
                    states.Remove(recovered);
                }

                (Persister ?? new SecurityProductStatePersister()).Save(states);
            }

            foreach (var action in raise)
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    TraceLog.Trace("SecurityCenter", ex);
                }
            }
        }

        /// <summary>Call under the lock: marks the state bad and adds its event once it is due.</summary>
        private void Watch(string key, HashSet<string> bad, List<Action> raise, Action handler)
        {
            bad.Add(key);
            if (!states.TryGetValue(key, out var state))
            {
                state = states[key] = new SecurityProductState { Since = DateTime.UtcNow };
            }

            if (!state.Notified && (DateTime.UtcNow - state.Since).TotalSeconds >= NotificationDelayInSeconds)
            {
                state.Notified = true;
                raise.Add(handler);
            }
        }
    }
}
