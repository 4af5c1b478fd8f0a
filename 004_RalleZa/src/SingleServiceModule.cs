/*
 * Autofac module registering AsyncContextLogger as the registration service, with one instance per
 * lifetime scope.
 */
using Autofac;

internal sealed class SingleServiceModule : Module {
    protected override void Load(ContainerBuilder builder) {
        builder.RegisterType<AsyncContextLogger>().As<IRegistrationService>()
            .InstancePerLifetimeScope();
    }
}
