using Autofac;
using RalleZa.CommandHandlers.Communication;

namespace RalleZa.CommandHandlers
{
    /// <summary>
    /// Registers the command handlers' services: the trackable command queue and the agent's two
    /// local servers, one of each per container. The program that joins the module registers the
    /// IRuntimeSettings they read, and the agent its ITrackableCommandReporter.
    /// </summary>
    public sealed class DependencyInjection : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<TrackableCommandHandler>().As<ITrackableCommandHandler>().SingleInstance();
            builder.RegisterType<Server>().As<IServer>().SingleInstance();
            builder.RegisterType<UserServer>().As<IUserServer>().SingleInstance();
        }
    }
}
