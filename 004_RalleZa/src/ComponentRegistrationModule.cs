/*
 * Autofac module that bundles three other modules, so a container registers all of them with one
 * RegisterModule call.
 */
using global::System;
using global::Autofac;

internal sealed class ComponentRegistrationModule : global::Autofac.Module
{
    public ComponentRegistrationModule()
    { 
    }

    protected override void Load(global::Autofac.ContainerBuilder builder)
    {
        builder.RegisterModule<global::SingleServiceModule>();
        builder.RegisterModule<global::AsyncContextModule>();
        builder.RegisterModule<global::CoreServicesModule>();
    }
}
