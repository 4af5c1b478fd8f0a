/*
 * Registers with Autofac the components that gather and report the endpoint backup agent
 * installation status. A single shared CacheStore holds the cached install task status. A status
 * reporter is built with an enabled schedule of a one-second interval and five retries. A factory
 * delegate lets callers create a status handler for a given scoped request manager source, and
 * request managers are obtained on demand from MonitorService through a singleton Func.
 */
using System;
using System.Collections.Generic;

using Autofac;

using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Integration.Obvenia.EndpointBackup;
using RalleZa.Types.Integrations.Obvenia.EndpointBackup;

/// <summary>
/// Contains the components that report the backup agent installation status.
/// </summary>
internal sealed class ServiceModule2 : Autofac.Module
{
  protected override void Load(ContainerBuilder builder)
  {
    builder.RegisterType<CacheStore>().As<ICacheStore>().SingleInstance();

    // Registered with Autofac's default lifetime, so each dependency that resolves NamedComponent
    // gets its own instance.
    builder.RegisterType<NamedComponent>();

    builder.Register(c => new InstalledProductCollector(c.Resolve<NamedComponent>())).As<IAuthProvider>();

    builder.Register(
        c =>
        {
          var executionSettings = new ScheduleOptions();
          executionSettings.SetInterval(TimeSpan.FromSeconds(1));
          executionSettings.SetRetryCount(5);
          executionSettings.SetEnabled(true);

          return new AgentInstallStatusReporter2(executionSettings, c.Resolve<IRequestManagerProxy>(), c.Resolve<NamedComponent>());
        })
      .As<IInstallReporter>();

    builder.RegisterType<ObveniaAgentStatusProvider>().As<IStatusMapper>();

    builder.RegisterType<LazyRequestManagerProxy>().As<IRequestManagerProxy>();

    builder.Register((componentContext) =>
    {
      // MonitorService is resolved once, when the singleton delegate is first built; each call to
      // the returned Func asks it for a request manager at that moment.
      var requestManagerSource = componentContext.Resolve<MonitorService>();

      Func<IRequestManager> factory = () =>
        requestManagerSource.GetRequestManager2();

      return factory;
    }).SingleInstance();

    builder.Register<Func<ScopedFactory<IRequestManager>, IInstallTaskStatusHandler>>((componentContext) =>
    {
      // These dependencies are resolved when the factory delegate is resolved and are captured by
      // it, so every handler it creates shares the same cache store, comparer and NamedComponent.
      var storage = componentContext.Resolve<ICacheStore>();

      var comparer =
        componentContext.Resolve<IEqualityComparer<AgentInstallTaskStatus>>();

      var settings = componentContext.Resolve<NamedComponent>();

      Func<ScopedFactory<IRequestManager>, IInstallTaskStatusHandler> factory =
        dataService =>
        {
          var controller =
            new AgentInstallStatusReporter(
              new CacheWriter<AgentInstallTaskStatus>(
                (value) =>
                {
                  // The key function ignores the status value, so every install task status is
                  // written under the same installer state file name key.
                  return ObveniaAgentInstaller.installerStateFileName;
                },
                storage,
                comparer,
                new TimeSpanSchedule(RuntimeSettings.ObveniaEndpointBackupAgentInstallationStatusCacheExpirationInterval),
                settings),
              new AgentInstallStatusSender(dataService),
              ExpirationMode.Absolute);

          return controller;
        };

      return factory;
    });

    // Autofac resolves dependencies only when they are requested, so this comparer can be
    // registered after the factory that uses it.
    builder.RegisterType<AgentInstallTaskStatusComparer>().As<IEqualityComparer<AgentInstallTaskStatus>>();

    builder.RegisterType<EndpointBackupSupportChecker>().As<IObveniaEndpointBackupFeatureStatusProvider>().SingleInstance();
  }
}
