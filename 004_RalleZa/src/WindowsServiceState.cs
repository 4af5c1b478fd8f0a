using System.Linq;
using System.ServiceProcess;

/// <summary>The state of a Windows service as the service control manager reports it, or UNKNOWN.</summary>
public sealed class WindowsServiceState
{
    public static readonly WindowsServiceState UNKNOWN = new WindowsServiceState(nameof(UNKNOWN), null);
    public static readonly WindowsServiceState STOPPED = new WindowsServiceState(nameof(STOPPED), ServiceControllerStatus.Stopped);
    public static readonly WindowsServiceState START_PENDING = new WindowsServiceState(nameof(START_PENDING), ServiceControllerStatus.StartPending);
    public static readonly WindowsServiceState STOP_PENDING = new WindowsServiceState(nameof(STOP_PENDING), ServiceControllerStatus.StopPending);
    public static readonly WindowsServiceState RUNNING = new WindowsServiceState(nameof(RUNNING), ServiceControllerStatus.Running);
    public static readonly WindowsServiceState CONTINUE_PENDING = new WindowsServiceState(nameof(CONTINUE_PENDING), ServiceControllerStatus.ContinuePending);
    public static readonly WindowsServiceState PAUSE_PENDING = new WindowsServiceState(nameof(PAUSE_PENDING), ServiceControllerStatus.PausePending);
    public static readonly WindowsServiceState PAUSED = new WindowsServiceState(nameof(PAUSED), ServiceControllerStatus.Paused);

    private static readonly WindowsServiceState[] Known = { STOPPED, START_PENDING, STOP_PENDING, RUNNING, CONTINUE_PENDING, PAUSE_PENDING, PAUSED };

    private readonly string name;

    private WindowsServiceState(string name, ServiceControllerStatus? status)
    {
        this.name = name;
        Status = status;
    }

    /// <summary>The controller's status this state stands for; none for UNKNOWN.</summary>
    public ServiceControllerStatus? Status { get; }

    public static WindowsServiceState Parse(ServiceControllerStatus status)
    {
        return Known.FirstOrDefault(state => state.Status == status) ?? UNKNOWN;
    }

    public override string ToString()
    {
        return name;
    }
}
