using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Types.RD.Event;

public interface IAsyncEventReporter
{
	Task ReportEventAsync(ReportEventRequest request);

	void FlushEvents();
}
