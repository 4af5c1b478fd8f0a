using System.Collections.Generic;
using RalleZa.Types.RD.Event;

public interface IEventReporter
{
	void EnqueueEvent(ReportEventRequest request);

	IEnumerable<ReportEventRequest> GetEvents();

	void ClearEvents();
}
