using Autofac;
using RalleZa.CommandHandlers;
using RalleZa.Common;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Service.Configuration.RemoteControl;

/// <summary>
/// Registers the service itself and the agent's own implementations of what MonitorService resolves
/// when it starts (InitializeContainer); each is one instance for the life of the container.
/// </summary>
internal sealed class ServiceRegistrationModule : Module
{
    private readonly MonitorService monitorService;

    public ServiceRegistrationModule(MonitorService monitorService)
    {
        this.monitorService = monitorService;
    }

    /// <inheritdoc />
    protected override void Load(ContainerBuilder builder)
    {
        // The service owns its own lifetime; the container only hands it out, as itself and as each
        // of its interfaces (the notification filter, the command service...).
        builder.RegisterInstance(monitorService).AsSelf().AsImplementedInterfaces().ExternallyOwned();
        builder.RegisterType<RuntimeSettingsAdapter>().As<IRuntimeSettings>().SingleInstance();
        builder.RegisterType<RemoteControlSessionRegistry>().As<IRemoteControlSessionsService>().SingleInstance();
        builder.RegisterType<ServerConfigurationResolver>().As<IServerConfigurationResolver>().SingleInstance();
        builder.RegisterType<ProcessConditionMonitor2>().As<IRefreshable>().SingleInstance();
        builder.RegisterType<MonitorScheduler>().As<IFailureCollector>().SingleInstance();
        builder.RegisterType<PingMonitor>().As<IPingHistoryProvider>().SingleInstance();
        builder.RegisterType<MissedServiceNotifier>().As<IRestartable>().SingleInstance();
        builder.RegisterType<AlwaysEnabledCapabilities>().As<IStatusFlags>().SingleInstance();
        builder.RegisterType<LowBatteryNotifier>().As<IInitializer>().SingleInstance();
        builder.RegisterType<SupportBundleBuilder>().As<IPathBuilder>().SingleInstance();
        builder.RegisterType<ServiceConfigurationService>().As<IServiceConfigurationService>().SingleInstance();
        builder.RegisterType<SystemInformationService>().As<ISystemInformationService>().SingleInstance();
        builder.RegisterType<SystemProcessesService>().As<ISystemProcessesService>().SingleInstance();
        builder.RegisterType<SystemServicesService>().As<ISystemServicesService>().SingleInstance();
        builder.RegisterType<ComputerDetailsService>().As<IComputerDetailsService>().SingleInstance();
        builder.RegisterType<FileIoAdapter>().As<IBinaryFileStore>().SingleInstance();
        // The patch history is read from its file once, when it is first asked for.
        builder.RegisterType<PatchHistoryManager>().As<IPatchManagementHistoryService>().SingleInstance()
            .OnActivated(e => e.Instance.Initialize());
        builder.RegisterType<WindowsUpdates>().As<IWindowsUpdates>().SingleInstance();
        builder.RegisterType<WinUtilsWrapper>().As<IWinUtilsWrapper>().SingleInstance();
    }
}
