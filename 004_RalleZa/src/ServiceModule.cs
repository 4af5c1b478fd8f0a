/*
 * Autofac module that registers a singleton flag store, the action name provider, and a
 * per-lifetime-scope IBooleanFlag built as OSPatchToggleService. The toggle receives lazy
 * wrappers, so neither dependency is resolved until first use, and the action name provider serves
 * as its ILogger.
 */
using System;

using Autofac;

using RalleZa.Common.Logging;

internal sealed class ServiceModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<BitdefenderIntegrationFeature>()
               .As<IFlagStore>()
               .SingleInstance();
        builder.RegisterType<ActionNameProvider>();
        builder.Register(context =>
                             {
                                 var flagStore = context.Resolve<Lazy<IFlagStore>>();
                                 var actionNameProvider = context.Resolve<Lazy<ActionNameProvider>>();
                                 return new OSPatchToggleService(flagStore, new Lazy<ILogger>(() => actionNameProvider.Value));
                             })
               .As<IBooleanFlag>()
               .InstancePerLifetimeScope();
    }
}
