/*
 * Builds the Autofac dependency-injection container by registering four modules, the first of
 * which is given the AgentRuntime, then passes the finished container to ContainerHost.kbw.
 */
using Autofac;
using RalleZa.CommandHandlers;

namespace PCMonitorSrv
{
    public sealed class ContainerBootstrap
    {
        public static void Configure(AgentRuntime runtime)
        {
            ContainerBuilder containerBuilder = new ContainerBuilder();
            containerBuilder.RegisterModule(new ServiceModule(runtime));
            containerBuilder.RegisterModule(new DependencyInjection());
            containerBuilder.RegisterModule<CoreModule>();
            containerBuilder.RegisterModule<ProfileModule>();
            ContainerHost.kbw(containerBuilder.Build());
        }
    }
}
