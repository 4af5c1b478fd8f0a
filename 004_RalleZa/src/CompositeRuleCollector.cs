/*
 * Builds one flat list of processors for a set of policy settings by asking each of eight injected
 * sources for the processors that match one or two of the settings' values. The constructor only
 * stores the sources, and GetProcessors calls them in a fixed order, so the returned list holds
 * their results in that order.
 */
using System.Collections.Generic;

/// <summary>
/// Collects the processors of all sources for the given policy settings.
/// </summary>
internal sealed class CompositeRuleCollector : IProcessorFactory
{
    private readonly IMessageListSource _messageListSource;

    private readonly IItemSource _itemSource;

    private readonly IBhjQuery _featureQuery;

    private readonly IBhjQuery2 _qualityQuery;

    private readonly IConnectionFactory _connectionFactory;

    private readonly IBhjListSource _rebootListSource;

    private readonly IListSource _preventListSource;

    private readonly IVmListProvider _vmListProvider;

    /// <summary>
    /// Stores the eight dependencies as given without checking them, so a null source only fails
    /// when GetProcessors reaches it.
    /// </summary>
    public CompositeRuleCollector(IMessageListSource messageListSource, IItemSource itemSource, IBhjQuery featureQuery, IBhjQuery2 qualityQuery, IConnectionFactory connectionFactory, IBhjListSource rebootListSource, IListSource preventListSource, IVmListProvider vmListProvider)
    {
        _messageListSource = messageListSource;
        _itemSource = itemSource;
        _featureQuery = featureQuery;
        _qualityQuery = qualityQuery;
        _connectionFactory = connectionFactory;
        _rebootListSource = rebootListSource;
        _preventListSource = preventListSource;
        _vmListProvider = vmListProvider;
    }

    /// <summary>
    /// Each call builds a new list. The connection factory adds exactly one processor, while every
    /// other source may add any number, including none. The two defer sources get both the on/off
    /// setting and its day count.
    /// </summary>
    public List<IProcessor> GetProcessors(PolicySettings settings)
    {
        var processors = new List<IProcessor>();
        processors.AddRange(_itemSource.GetItems(settings.AutomaticUpdateMode()));
        processors.AddRange(_rebootListSource.GetItems(settings.RebootAfterInstall()));
        processors.AddRange(_preventListSource.GetItems(settings.PreventWindowsUpdates()));
        processors.AddRange(_messageListSource.GetMessages(settings.ActiveHours()));
        processors.AddRange(_featureQuery.GetItems(settings.DeferFeatureUpdates(), settings.FeatureDeferDays()));
        processors.AddRange(_qualityQuery.GetItems(settings.DeferQualityUpdates(), settings.QualityDeferDays()));
        processors.Add(_connectionFactory.CreateConnection(settings.IncludeDrivers()));
        processors.AddRange(_vmListProvider.GetVirtualMachines(settings.OtherMicrosoftProducts()));
        return processors;
    }
}
