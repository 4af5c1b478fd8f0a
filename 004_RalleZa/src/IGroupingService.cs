/*
 * Groups a list of ReportSettings into separate lists, each keyed by an IMessageRouter.
 */
using System.Collections.Generic;

public interface IGroupingService
{
    IDictionary<IMessageRouter, List<ReportSettings>> GroupByRouter(IList<ReportSettings> reports);
}
