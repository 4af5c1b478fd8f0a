/*
 * Installs server modules synchronously on request. Each call builds a fresh ModuleDownloader
 * whose installed-module list is read from and written back to RuntimeSettings, with module info
 * supplied by the injected locator. SetModuleType skips modules already installed, and skips the
 * remote-control agent when it is unavailable. PerformManualInstall then starts the install and
 * blocks until the downloader's completion or failure callback fires or one minute passes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using RalleZa.Common.Logging;
using RalleZa.Service.Configuration;
using RalleZa.Types;

internal sealed class ServerModuleInstaller : IServerModuleSink
{
    private readonly IServerModuleLocator _serverModuleLocator;

    private readonly ILogger _log;

    public ServerModuleInstaller(IServerModuleLocator serverModuleLocator, ILogger log)
    {
        _serverModuleLocator = serverModuleLocator;
        _log = log;
    }

    /// <summary>
    /// One minute, converted to 60000 ms for WaitOne.
    /// </summary>
    private static readonly TimeSpan ServerModuleInstallTimeout = TimeSpan.FromMinutes(1);

    /// <summary>
    /// Fetched module versions are cached for 12 hours; the installed-module list is cached for 5
    /// seconds.
    /// </summary>
    private static readonly TimeSpan ServerModuleVersionCacheDuration = TimeSpan.FromHours(12);

    private static readonly TimeSpan InstalledServerModulesCacheDuration = TimeSpan.FromSeconds(5);

    public void SetModuleType(ServerModuleType module)
    {
        ModuleDownloader moduleDownloader = CreateModuleDownloader();
        if (moduleDownloader.IsModuleInstalled(module, true, false))
        {
            return;
        }

        if (module == ServerModuleType.RemoteControlAgent && !moduleDownloader.IsModuleAvailable(ServerModuleType.RemoteControlAgent, null))
        {
            return;
        }

        PerformManualInstall(module, moduleDownloader);
    }

    private void PerformManualInstall(ServerModuleType module, ModuleDownloader moduleDownloader)
    {
        Log($"Installing {module} module...");

        using (ManualResetEvent @lock = new ManualResetEvent(initialState: false))
        {
            // Both callbacks set the event, so a reported failure also ends the wait; the method
            // then logs completion without throwing.
            ModuleDownloader.InstallComplete installComplete = delegate(ServerModuleType m)
            {
                Log($"{m} module installed successfully.");
                @lock.Set();
            };
            ModuleDownloader.InstallFail installFail = delegate(ServerModuleType m, Exception e)
            {
                Log(e.ToString());
                Log($"{m} module failed to install.");
                @lock.Set();
            };
            moduleDownloader.OnInstallComplete += installComplete;
            moduleDownloader.OnInstallFail += installFail;
            moduleDownloader.OnProgress += LogProgress;
            // False means the installer could not be invoked, so it throws before waiting.
            if (!moduleDownloader.InstallModule(module))
            {
                throw new Exception($"Failed to call {module} module installer.");
            }

            if (!@lock.WaitOne(Convert.ToInt32(ServerModuleInstallTimeout.TotalMilliseconds)))
            {
                // On timeout the handlers are detached before throwing, so a late callback does
                // not set the event after the using block has disposed it.
                moduleDownloader.OnInstallComplete -= installComplete;
                moduleDownloader.OnInstallFail -= installFail;
                throw new Exception($"{module} module installation timeout.");
            }

            Log($"Install of {module} module completed.");
        }
    }

    private ModuleDownloader CreateModuleDownloader()
    {
        ModuleDownloaderConfiguration config = new ModuleDownloaderConfiguration
        {
            ProxySettings = RuntimeSettings.ProxySettings,
            UseDefaultProxy = RuntimeSettings.UseDefaultSystemProxySettings,
            OnDemandServerModuleVersionCache = ServerModuleVersionCacheDuration,
            GetServerModuleVersionOnDemand = true,
            GetServerModuleInfoFunc = GetServerModuleInfo,
            GetInstalledServerModules = () => RuntimeSettings.InstalledServerModules,
            SetInstalledServerModules = delegate(ICollection<InstalledServerModule> installedModuleVersions)
            {
                RuntimeSettings.InstalledServerModules = installedModuleVersions;
            },
            InstalledServerModulesCache = InstalledServerModulesCacheDuration,
            ServerModuleConfigurations = LegacyModuleChecks.GetServerModuleConfigurations(),
            IgnoreServerModuleStateCache = true
        };
        return new ModuleDownloader(config);
    }

    private void Log(string message)
    {
        _log.LogInfo("[Module Installer] " + message);
    }

    private void LogProgress(string message)
    {
        Log("Install progress: " + message);
    }

    private ServerModuleInfo GetServerModuleInfo(int minVersionRequired)
    {
        return _serverModuleLocator.GetModuleInfo(minVersionRequired);
    }
}
