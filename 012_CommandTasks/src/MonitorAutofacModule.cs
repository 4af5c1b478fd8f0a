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
            .OnActivated(e => SubscribeCallbackEvents(e.Instance))
            .SingleInstance();
    }

    /// <summary>
    /// The forms raise what the user asks for through CallbackEvents; the session agent carries it
    /// to the agent's server from the moment it is first resolved, in tray and in support mode.
    /// </summary>
    private static void SubscribeCallbackEvents(SessionAgent agent)
    {
        CallbackEvents.AddSupportRequestHandler(agent.RequestSupport);
        CallbackEvents.AddStateHandler(agent.ChangeRemoteControlAccess);
        CallbackEvents.AddRebootPromptHandler(agent.RebootPromptActionSelected);
        CallbackEvents.AddTextHandler(agent.SendChatMessage);
    }
}
