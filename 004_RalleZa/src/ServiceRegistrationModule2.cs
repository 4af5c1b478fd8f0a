/*
 * Registers with Autofac the services that gather, compare, cache and report Obvenia EDR agent
 * state. Shared helpers such as the cache store, file adapter, data comparer and update gate are
 * single instances, while data providers, status services and the request factories live once per
 * lifetime scope. Several registrations pass the resolved ConfiguredComponent wherever a
 * constructor asks for an ILogger. Factories resolve their dependencies as Lazy values, so those
 * objects are built only when first used. The request-manager factory relies on MonitorService
 * being resolvable from the same container.
 */
using System;
using System.Collections.Generic;
using Autofac;
using RalleZa.Common.Logging;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Integration.Obvenia.Edr;
using RalleZa.Service.Integrations.Obvenia.Edr.Models;
using RalleZa.Types.Common.Interfaces;
using RalleZa.Types.Integrations.Obvenia.Edr;

internal sealed class ServiceRegistrationModule2 : Module
{
    public ServiceRegistrationModule2()
    {
    }

    /// <inheritdoc />
    protected override sealed void Load(ContainerBuilder builder)
    {
        builder.RegisterType<CacheStore>().As<ICacheStore>().SingleInstance();
        builder.RegisterType<FileSystemAdapter>().As<IFileInspector>().SingleInstance();
        builder.RegisterType<ServiceInventory>().As<IJuSource>().SingleInstance();
        builder.RegisterType<ProcessInfoSource>().As<IDiscoveredDevices>().SingleInstance();
        builder.RegisterType<RegistryValueReader>().As<IStringTransform>().SingleInstance();
        builder.RegisterType<ObveniaEdrAgentDataComparer>().As<IEqualityComparer<ObveniaEdrAgentDataDto>>().SingleInstance();
        // A pre-built instance is shared by every consumer for the container's lifetime.
        builder.RegisterInstance(new UpdateGate());
        // Autofac defaults to one instance per dependency, so each resolve of ConfiguredComponent,
        // including those injected as loggers below, yields a new object.
        builder.RegisterType<ConfiguredComponent>();

        // The predicate matches any constructor parameter of type ILogger and fills it with a
        // ConfiguredComponent resolved from the current context.
        builder.RegisterType<DataRefreshJob>().WithParameter((parameterInfo, context) => parameterInfo.ParameterType == typeof(ILogger), (parameterInfo, context) => context.Resolve<ConfiguredComponent>()).As<IAsyncInitializer>().InstancePerLifetimeScope();
        builder.RegisterType<CombinedDataProvider>().As<IDataProvider<ObveniaEdrState>>().InstancePerLifetimeScope();
        builder.RegisterType<SystemInfoDataProvider>().As<IDataProvider<StringHolder>>().InstancePerLifetimeScope();
        builder.RegisterType<ObveniaEdrJsonFileProvider>().WithParameter((parameterInfo, context) => parameterInfo.ParameterType == typeof(ILogger), (parameterInfo, context) => context.Resolve<ConfiguredComponent>()).As<IDataProvider<ObveniaEdrJsonFileData>>().InstancePerLifetimeScope();
        builder.RegisterType<ServiceStateDataProvider>().WithParameter((parameterInfo, context) => parameterInfo.ParameterType == typeof(ILogger), (parameterInfo, context) => context.Resolve<ConfiguredComponent>()).As<IDataProvider<OptionalFlags>>().InstancePerLifetimeScope();
        builder.RegisterType<ObveniaEdrStatusReporter>().As<IAcknowledgementSink>().InstancePerLifetimeScope();
        builder.Register(c =>
        {
            // Resolving it as Lazy defers building the logger until the status service first reads
            // it.
            var logger = c.Resolve<Lazy<ConfiguredComponent>>();
            return new ObveniaEdrAgentStatusService(new Lazy<ILogger>(() => logger.Value));
        }).As<IConfigurable>().As<IRestartRequirement>().As<IObveniaEdrAgentStatusProvider>().As<IObveniaEdrAgentStatusSetter>().InstancePerLifetimeScope();
        builder.Register(c =>
        {
            var timeoutProvider = c.Resolve<Lazy<ITimeoutProvider>>();
            // The timeout is read once, when the Lazy time provider is first evaluated, and that
            // schedule keeps the value afterwards.
            return new ObveniaEdrStatusService(c.Resolve<Lazy<ICacheStore>>(), c.Resolve<Lazy<IDataProvider<ObveniaEdrState>>>(), new Lazy<ITimeProvider>(() => new TimeSpanSchedule(timeoutProvider.Value.GetTimeout())), c.Resolve<Lazy<IObveniaEdrAgentStatusProvider>>(), c.Resolve<Lazy<IObveniaEdrAgentStatusSetter>>());
        }).As<IObveniaEdrAgentChecker>().InstancePerLifetimeScope();
        builder.RegisterType<LazyRequestManagerProxy2>().As<IObveniaApiClient>().InstancePerLifetimeScope();

        // The MonitorService is resolved once for this singleton factory, but each call of the
        // returned delegate asks it again for a request manager.
        builder.Register<Func<IRequestManager>>(c =>
        {
            var monitorService =
                c.Resolve<MonitorService>();
            return () => { return monitorService.GetRequestManager2(); };
        }).SingleInstance();

        // The Lazy dependencies are captured once per scope, and each call of the returned
        // delegate builds a new agent request around the given request manager.
        builder.Register<Func<ScopedFactory<IRequestManager>, IObveniaEdrAgentSink>>(c =>
        {
            var cacheStore = c.Resolve<Lazy<ICacheStore>>();
            var comparer = c.Resolve<Lazy<IEqualityComparer<ObveniaEdrAgentDataDto>>>();
            var logger = c.Resolve<Lazy<ConfiguredComponent>>();
            var timeSource = c.Resolve<Lazy<ITimeSource>>();
            return (requestManager) =>
            {
                return new ObveniaEdrAgentRequest(
                    new CacheWriter<ObveniaEdrAgentDataDto>(
                        (dataItem) =>
                        {
                            // The key selector ignores its item and returns the same resolved
                            // string for every item.
                            return StringResolver.GetString(-3850832);
                        }, cacheStore.Value, comparer.Value, new TimeSpanSchedule(timeSource.Value.GetTimeout2()), logger.Value), new ObveniaEdrReporter(requestManager, logger.Value)
                    , ExpirationMode.Absolute
                    );
            };
        }).InstancePerLifetimeScope();

        // One settings object per scope serves as the time source, the timeout provider and the
        // interval provider.
        builder.RegisterType<ObveniaEdrSettings>().As<ITimeSource>().As<ITimeoutProvider>().As<IIntervalProvider>().InstancePerLifetimeScope();
        builder.RegisterType<ObveniaEdrFeatureStatusProvider>().As<IObveniaEdrFeatureStatusProvider>().InstancePerLifetimeScope();
    }
}
