using RalleZa.Service.Configuration.Communication;
using RalleZa.Types;
using RalleZa.Types.FileActions;

/// <summary>
/// Provides methods for reporting file transfer pre-check status,
/// as well as methods for reporting file transfer events.
/// </summary>
public sealed class FileActionReporter : IFileActionEvents
{
  /// <summary>
  /// Redirect file action precheck status.
  /// </summary>
  public void NotifyError(string operationId, bool preCheckSuccess, FileActionErrorType? errorType)
  {
    var fileActionPreCheckStatus = new FileActionPreCheckStatus
    {
      OperationId = operationId,
      PreCheckSuccess = preCheckSuccess,
      ErrorType = errorType.GetValueOrDefault()
    };

    // The send waits for the server's answer, so it ends before the connection is disposed.
    using (var serviceController = MonitorService.GetInstance().CreateConnection(true, null))
      serviceController.ReportFileActionPrecheckStatus(fileActionPreCheckStatus);
  }

  /// <summary>
  /// Redirect file action events.
  /// </summary>
  public void NotifyEvent(FileActionEvent fileActionEvent)
  {
    // The event is forwarded as received, over a new connection opened and disposed for each
    // event.
    using (var serviceController = MonitorService.GetInstance().CreateConnection(true, null))
      serviceController.ReportFileActionEvent(fileActionEvent);
  }
}
