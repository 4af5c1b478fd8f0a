using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Discovery.Interfaces;
using RalleZa.Types;
using RalleZa.Types.Deployment;
using RalleZa.Types.Discovery;

/// <summary>
/// Installs the agent on discovered systems through the deployment service module
/// (Modules/DeploymentService): its program DeploymentService.exe is run once per system with the
/// system's address and, when the request carries one, the path of the agent configuration to
/// install with; exit code 0 is success, and its error output tells why it failed. One worker
/// takes the pending systems in turn, once the module is installed. The systems and their
/// progress are kept in RuntimeSettings.PersistedDeployedSystems.
/// </summary>
public sealed class DeploymentManager : IDiscoveryStatusRequester, IDisposable
{
    public delegate void StatusChangedHandler();

    private const string ProgramName = "DeploymentService.exe";

    private readonly object syncRoot = new object();
    private readonly List<DiscoveredSystem> systems;
    private readonly Dictionary<string, byte[]> configurations = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
    private readonly List<StatusChangedHandler> statusChangedHandlers = new List<StatusChangedHandler>();
    private Thread worker;
    private Process running;
    private DateTime? lastUpdate;
    private bool disposed;

    public DeploymentManager()
    {
        systems = RuntimeSettings.PersistedDeployedSystems;
        // A deployment that was running when the service stopped is tried again.
        foreach (var system in systems.Where(s => s.DeploymentProgress?.Status == DeploymentStatus.InProgress))
        {
            system.DeploymentProgress.Status = DeploymentStatus.Pending;
        }
    }

    bool IDiscoveryStatusRequester.IsStatusUpdateRequired => CountInProgressSystems() > 0;

    public void AddStatusChangedHandler(StatusChangedHandler handler)
    {
        lock (syncRoot)
        {
            statusChangedHandlers.Add(handler);
        }
    }

    public void RemoveStatusChangedHandler(StatusChangedHandler handler)
    {
        lock (syncRoot)
        {
            statusChangedHandlers.Remove(handler);
        }
    }

    /// <summary>The systems deployed to or waiting for it, as copies.</summary>
    public IList<DiscoveredSystem> GetDiscoveredSystems()
    {
        lock (syncRoot)
        {
            return systems.Select(Copy).ToList();
        }
    }

    /// <summary>The systems waiting for or going through an installation.</summary>
    public int CountInProgressSystems()
    {
        lock (syncRoot)
        {
            return systems.Count(s => s.DeploymentProgress != null
                && (s.DeploymentProgress.Status == DeploymentStatus.Pending || s.DeploymentProgress.Status == DeploymentStatus.InProgress));
        }
    }

    /// <summary>When a deployment last changed state (UTC); null before the first.</summary>
    public DateTime? GetLastUpdateTime()
    {
        lock (syncRoot)
        {
            return lastUpdate;
        }
    }

    /// <summary>The agent installers the group policy deployment hands out, in the module's Installers folder.</summary>
    public Dictionary<InstallerPackageType, string> GetInstallerPaths()
    {
        var folder = Path.Combine(GetModuleFolder(), "Installers");
        return new Dictionary<InstallerPackageType, string>
        {
            { InstallerPackageType.X64, Path.Combine(folder, "AgentSetup_x64.msi") },
            { InstallerPackageType.X86, Path.Combine(folder, "AgentSetup_x86.msi") }
        };
    }

    /// <summary>
    /// Queues the systems (again, if they were deployed to before) and starts the worker. The
    /// request's configuration goes with each of them.
    /// </summary>
    public void StartDeployment(DeploymentRequest request, IEnumerable<DiscoveredSystem> targets)
    {
        lock (syncRoot)
        {
            foreach (var target in targets.Where(t => !string.IsNullOrEmpty(t.IPAddress)))
            {
                var system = Copy(target);
                system.DeploymentProgress = new DeploymentProgress { Status = DeploymentStatus.Pending, LastUpdate = DateTime.UtcNow };
                system.LastUpdate = DateTime.UtcNow;
                systems.RemoveAll(s => s == system);
                systems.Add(system);
                configurations[system.IPAddress] = request?.ConfigurationFile;
            }
        }

        Changed();
        StartWorkers();
    }

    /// <summary>Cancels the systems still waiting and ends the running installation.</summary>
    public void CancelDeployment()
    {
        lock (syncRoot)
        {
            foreach (var system in systems.Where(s => s.DeploymentProgress?.Status == DeploymentStatus.Pending || s.DeploymentProgress?.Status == DeploymentStatus.InProgress))
            {
                SetProgress(system, DeploymentStatus.Cancelled, "Cancelled");
            }

            try
            {
                running?.Kill();
            }
            catch (InvalidOperationException)
            {
                // It has just ended.
            }
        }

        Changed();
    }

    /// <summary>Starts the worker when systems wait and the deployment service module is installed.</summary>
    public void StartWorkers()
    {
        lock (syncRoot)
        {
            if (disposed || worker != null || !systems.Any(s => s.DeploymentProgress?.Status == DeploymentStatus.Pending))
            {
                return;
            }

            if (!File.Exists(Path.Combine(GetModuleFolder(), ProgramName)))
            {
                TraceLog.Trace("Deployment", "The deployment service module is not installed; the systems wait for it", true);
                return;
            }

            worker = new Thread(Work) { IsBackground = true, Name = "Deployment" };
            worker.Start();
        }
    }

    public void Dispose()
    {
        lock (syncRoot)
        {
            disposed = true;
        }
    }

    private void Work()
    {
        try
        {
            while (true)
            {
                DiscoveredSystem system;
                byte[] configuration;
                lock (syncRoot)
                {
                    system = disposed ? null : systems.FirstOrDefault(s => s.DeploymentProgress?.Status == DeploymentStatus.Pending);
                    if (system == null)
                    {
                        worker = null;
                        return;
                    }

                    SetProgress(system, DeploymentStatus.InProgress, "Installing");
                    configurations.TryGetValue(system.IPAddress, out configuration);
                    configurations.Remove(system.IPAddress);
                }

                Changed();
                Deploy(system, configuration);
                Changed();
            }
        }
        catch (Exception ex)
        {
            TraceLog.Trace("Deployment", ex);
            lock (syncRoot)
            {
                worker = null;
            }
        }
    }

    private void Deploy(DiscoveredSystem system, byte[] configuration)
    {
        string configurationFile = null;
        try
        {
            var arguments = system.IPAddress;
            if (configuration != null)
            {
                configurationFile = Path.Combine(Path.GetTempPath(), "deployment_" + Guid.NewGuid().ToString("N") + ".xml");
                File.WriteAllBytes(configurationFile, configuration);
                arguments += " \"" + configurationFile + "\"";
            }

            var startInfo = new ProcessStartInfo(Path.Combine(GetModuleFolder(), ProgramName), arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var process = Process.Start(startInfo))
            {
                lock (syncRoot)
                {
                    running = process;
                }

                var output = process.StandardOutput.ReadToEndAsync();
                var error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                lock (syncRoot)
                {
                    running = null;
                    if (system.DeploymentProgress.Status == DeploymentStatus.Cancelled)
                    {
                        return;
                    }

                    if (process.ExitCode == 0)
                    {
                        SetProgress(system, DeploymentStatus.Succeeded, output.Result.Trim());
                    }
                    else
                    {
                        SetProgress(system, DeploymentStatus.Failed, string.IsNullOrWhiteSpace(error) ? "Exit code " + process.ExitCode : error.Trim());
                    }
                }
            }
        }
        catch (Exception ex)
        {
            lock (syncRoot)
            {
                running = null;
                SetProgress(system, DeploymentStatus.Failed, ex.Message);
            }
        }
        finally
        {
            if (configurationFile != null)
            {
                File.Delete(configurationFile);
            }
        }
    }

    /// <summary>Call under the lock; a cancelled system stays cancelled.</summary>
    private void SetProgress(DiscoveredSystem system, DeploymentStatus status, string message)
    {
        if (system.DeploymentProgress.Status == DeploymentStatus.Cancelled && status != DeploymentStatus.Pending)
        {
            return;
        }

        system.DeploymentProgress = new DeploymentProgress { Status = status, Message = message, LastUpdate = DateTime.UtcNow };
        system.LastUpdate = DateTime.UtcNow;
        lastUpdate = DateTime.UtcNow;
    }

    /// <summary>Keeps the systems and tells the handlers; a failing handler does not stop the others.</summary>
    private void Changed()
    {
        List<StatusChangedHandler> handlers;
        lock (syncRoot)
        {
            lastUpdate = DateTime.UtcNow;
            RuntimeSettings.PersistedDeployedSystems = systems.Select(Copy).ToList();
            handlers = statusChangedHandlers.ToList();
        }

        foreach (var handler in handlers)
        {
            try
            {
                handler();
            }
            catch (Exception ex)
            {
                TraceLog.Trace("Deployment", ex);
            }
        }
    }

    private static string GetModuleFolder()
    {
        return LegacyModuleChecks.GetServerModuleConfigurations().First(c => ServerModuleType.DeploymentService.Equals(c.Type)).InstallationPath;
    }

    private static DiscoveredSystem Copy(DiscoveredSystem system)
    {
        return new DiscoveredSystem
        {
            IPAddress = system.IPAddress,
            MACAddress = system.MACAddress,
            HostName = system.HostName,
            DeviceType = system.DeviceType,
            OS = system.OS,
            AgentIdentifier = system.AgentIdentifier,
            DiscoveryMethods = system.DiscoveryMethods?.ToList(),
            FirstSeen = system.FirstSeen,
            LastUpdate = system.LastUpdate,
            DeploymentProgress = system.DeploymentProgress == null ? null : new DeploymentProgress
            {
                Status = system.DeploymentProgress.Status,
                Message = system.DeploymentProgress.Message,
                LastUpdate = system.DeploymentProgress.LastUpdate
            }
        };
    }
}
