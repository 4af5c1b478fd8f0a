using System;
using RalleZa.Service.Configuration.Management.StorageCraft;
using RalleZa.Types;

/// <summary>
/// The server's StorageCraftRunBackupNow command: starts the backup job its request names (the
/// request's arguments are the job id) through the StorageCraft manager.
/// </summary>
internal sealed class StorageCraftBackupCommand
{
    public Request Request { get; set; }

    public StorageCraftManager Manager { get; set; }

    /// <summary>
    /// Runs on a pool thread, so a failure is logged rather than thrown.
    /// </summary>
    public void Execute4()
    {
        try
        {
            Manager.RunBackupNow(Request.Arguments);
        }
        catch (Exception exception)
        {
            MonitorService.LogException(exception);
        }
    }
}
