/*
 * Accepts a batch of ReportSettings items through SubmitItems.
 */
using System.Collections.Generic;

public interface IObSink
{
    void SubmitItems(IList<ReportSettings> items);
}
