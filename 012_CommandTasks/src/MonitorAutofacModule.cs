using Autofac;
using RalleZa;
using RalleZa.CommandHandlers;
using RalleZa.CommandHandlers.Communication;

/// <summary>
/// Registers the agent's runtime settings, command tracking and session callbacks; each resolves to
/// one shared instance per container.
/// </summary>
public sealed class MonitorAutofacModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<AgentRuntimeSettings>().As<IRuntimeSettings>().SingleInstance();
        builder.RegisterType<TrackableCommandHandler>().As<ITrackableCommandHandler>().SingleInstance();
        // One SessionAgent instance serves both callback contracts, so state seen through either
        // interface is shared.
        builder.RegisterType<SessionAgent>()
            .As<ILocalServerCallback>()
            .As<IDesktopAgentCallback>()
            .SingleInstance();
    }
}
