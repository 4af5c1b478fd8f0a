/*
 * Autofac module binding the name provider and log scope provider, each created once per lifetime
 * scope and shared within it.
 */
using Autofac;

internal sealed class CoreServicesModule : Module {
    protected override void Load(ContainerBuilder builder) {
        builder.RegisterType<ContextNameProvider>().As<INameProvider>()
            .InstancePerLifetimeScope();
        builder.RegisterType<OperationScopeProvider>().As<ILogScopeProvider>()
            .InstancePerLifetimeScope();
    }
}
