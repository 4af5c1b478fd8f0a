/*
 * Autofac module that, when loaded, registers three other modules into the builder in a fixed
 * order.
 */
using Autofac;

internal sealed class ComponentModule : Module
{
	public ComponentModule()
	{
	}

	protected sealed override void Load(ContainerBuilder e)
	{
		e.RegisterModule<ServiceModule2>();
		e.RegisterModule<ServiceRegistrationModule2>();
		e.RegisterModule<ServiceModule>();
	}
}
