/*
 * Puts the monitor module and the command-handler module into one Autofac builder and hands the
 * built container to ServiceScope.
 */
using Autofac;

public sealed class ContainerBootstrap
{
    public static void InitializeContainer()
    {
        var builder = new ContainerBuilder();
        builder.RegisterModule<MonitorAutofacModule>();
        builder.RegisterModule<RalleZa.CommandHandlers.DependencyInjection>();
        ServiceScope.Initialize(builder.Build());
    }
}
