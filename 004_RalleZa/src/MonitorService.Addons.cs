using System;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using RalleZa.Types;
using Task = System.Threading.Tasks.Task;

/// <summary>
/// The service's side of the add-ons: the OS patch add-on's reboot prompt, the Windows Update
/// state report and the EDR agent's status.
/// </summary>
public sealed partial class MonitorService
{
    /// <summary>
    /// The OS patch add-on's reboot prompt receives what the users choose in their tray helpers,
    /// and the tray helpers show, refresh or close the prompt as it changes.
    /// </summary>
    internal void BindRebootPromptSource(RebootPromptController source)
    {
        this.rebootPromptHandler = source;
        source.AddSettingsChangedHandler(settings => communicationServer?.SetRebootPromptVisibility(settings));
    }

    /// <summary>
    /// Sends the server the available, installed and reported updates when they changed since the
    /// last report (WIN_UPDATES_SEND_STATUS); OnUpdateStateChanged sends them.
    /// </summary>
    private void WindowsUpdatesSendStatus()
    {
        if (!EnsureWindowsUpdatesReady())
        {
            return;
        }

        try
        {
            windowsUpdates.EmitUpdatesState();
        }
        catch (Exception e)
        {
            LogException(e);
        }
    }

    /// <summary>
    /// The EDR agent's status, worked in a child scope of the service's scope with the service
    /// registered in it: the server's feature flag switches the integration on or off, and a run
    /// refreshes the agent's state and reports it while the integration is on.
    /// </summary>
    private sealed class DeferredServiceHost
    {
        private readonly ILifetimeScope lifetimeScope;

        public DeferredServiceHost(MonitorService service)
        {
            this.lifetimeScope = service.lifetimeScope.BeginLifetimeScope(builder => Autofac.RegistrationExtensions.RegisterInstance<MonitorService>(builder, service));
        }

        internal void ApplyFeatureFlag(bool supported)
        {
            try
            {
                this.lifetimeScope.Resolve<IConfigurable>().SetRunning(supported);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        internal Task RunAsync(CancellationToken cancellationToken)
        {
            try
            {
                return this.lifetimeScope.Resolve<IAsyncInitializer>().InitializeAsync(cancellationToken);
            }
            catch (Exception ex)
            {
                LogException(ex);
                return Task.FromResult(false);
            }
        }
    }
}
