/*
 * Responds to session start and end by refreshing the processor collection and sending registry
 * report entries, built from the policy settings, to the sink. On start the entries are sent as
 * built. On end each entry's owner is first set to ConfigurationState.NotConfigured. Only delivery
 * optimization and WSUS settings with a non-zero policy value produce an entry, so at most two
 * entries are sent per call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed class ItemUpdateHandler : ISessionObserver
{
    private readonly IProcessorFactory _processorFactory;
    private readonly IProcessorProvider _processorProvider;
    private readonly IProcessorCollection _processors;
    private readonly IObSink _sink;

    public ItemUpdateHandler(IProcessorFactory processorFactory, IProcessorProvider processorProvider, IProcessorCollection processors, IObSink sink)
    {
        _processorFactory = processorFactory;
        _processors = processors;
        _processorProvider = processorProvider;
        _sink = sink;
    }

    public void OnSessionStarted(PolicySettings settings)
    {
        // Start rejects null settings, while end passes them on. BuildRegistryEntries returns an
        // empty list for null.
        if (settings == null)
        {
            throw new ArgumentNullException(StringResolver.GetString(-3810806));
        }

        _processors.AddRange(_processorFactory.GetProcessors(settings));
        _processors.Clear();
        _processors.Initialize();

        IList<ReportSettings> entries = BuildRegistryEntries(settings);
        _sink.SubmitItems(entries);
    }

    public void OnSessionEnded(PolicySettings settings)
    {
        _processors.AddRange(_processorProvider.GetProcessors(settings));
        _processors.Clear();
        _processors.Initialize();

        List<ReportSettings> entries = BuildRegistryEntries(settings)
            .Select(entry =>
            {
                // The lambda changes and returns the same entry objects. ToList forces it to run
                // before submission.
                entry.SetOwner(ConfigurationState.NotConfigured);
                return entry;
            })
            .ToList();
        _sink.SubmitItems(entries);
    }

    private static IList<ReportSettings> BuildRegistryEntries(PolicySettings settings)
    {
        var entries = new List<ReportSettings>();

        if (settings == null)
        {
            return entries;
        }

        DeliveryOptimizationSettings deliveryOptimization = settings.DeliveryOptimization();
        if (IsEnabled(deliveryOptimization))
        {
            entries.Add(RegistrySettingsBuilder.BuildPolicyRegistryEntries(deliveryOptimization));
        }

        WsusSettings wsus = settings.WsusConfiguration();
        if (IsEnabled(wsus))
        {
            entries.Add(RegistrySettingsBuilder.BuildConnectionRegistryEntries(wsus));
        }

        return entries;
    }

    private static bool IsEnabled(IPolicyProvider provider)
    {
        // A null provider or a policy value of 0 counts as disabled. Any other value, negative
        // ones included, counts as enabled.
        return provider != null && provider.GetPolicy() != 0;
    }
}
