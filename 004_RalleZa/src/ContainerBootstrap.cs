/*
 * Builds the Autofac container from the service's modules and stores it through
 * LifetimeScopeHolder so it can be used for later resolution.
 */
using Autofac;

public sealed class ContainerBootstrap
{
    public static void RegisterModules(MonitorService monitorService)
    {
        var builder = new ContainerBuilder();

        // Modules register in this order. When two modules register the same service, Autofac
        // resolves the last registration by default.
        builder.RegisterModule(new ServiceRegistrationModule(monitorService));
        builder.RegisterModule(new RalleZa.CommandHandlers.DependencyInjection());
        // The loggers' names and scopes (INameProvider...), as the virtualization container has them.
        builder.RegisterModule<ComponentRegistrationModule>();
        builder.RegisterModule<ComponentModule>();
        builder.RegisterModule<AddonsModule>();

        LifetimeScopeHolder.SetLifetimeScope(builder.Build());
    }
}
