using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Hands each policy report to the writer of its state: reports marked NotConfigured go to the
/// one that removes the policy's values, Disabled and Enabled to the ones that write them.
/// Reports of a state with no writer are dropped.
/// </summary>
internal sealed class RegistryPolicyDispatcher : IGroupingService
{
    private readonly IDictionary<ConfigurationState, IMessageRouter> writers;

    public RegistryPolicyDispatcher(IDictionary<ConfigurationState, IMessageRouter> writers)
    {
        this.writers = writers;
    }

    public IDictionary<IMessageRouter, List<ReportSettings>> GroupByRouter(IList<ReportSettings> reports)
    {
        return reports
            .Where(report => writers.ContainsKey(report.GetOwner()))
            .GroupBy(report => writers[report.GetOwner()])
            .ToDictionary(group => group.Key, group => group.ToList());
    }
}
