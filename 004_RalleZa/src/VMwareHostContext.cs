/*
 * Pairs a VMware host with a task that yields its host records; the task is stored as given and
 * not awaited here, so a reader awaits what GetPendingHostRecords returns. Both fields stay null
 * until their setters are called.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using RalleZa.Types;

/// <summary>
/// Holds a VMware host and its pending host records.
/// </summary>
internal sealed class VMwareHostContext
{
    #region Private Fields

    private VMwareHost m_host;

    private Task<List<VMwareState>> m_pendingHostRecords;
    #endregion

    public VMwareHostContext()
    {
    }

    public VMwareHost GetHost()
    {
        return m_host;
    }

    public void SetHost(VMwareHost host)
    {
        m_host = host;
    }

    public Task<List<VMwareState>> GetPendingHostRecords()
    {
        return m_pendingHostRecords;
    }

    public void SetPendingHostRecords(Task<List<VMwareState>> pendingHostRecords)
    {
        m_pendingHostRecords = pendingHostRecords;
    }
}
