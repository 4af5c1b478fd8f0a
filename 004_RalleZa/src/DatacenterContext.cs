/*
 * Holds a datacenter and a task for its details as plain mutable slots. Each getter returns
 * whatever was last set, or null before any set. The details task is stored unawaited, so callers
 * await it themselves.
 */
using System.Threading.Tasks;
using RalleZa.Types;

internal sealed class DatacenterContext
{
    private VMwareDatacenter m_datacenter;
    private Task<VMwareDatacenterDetails> m_datacenterDetailsTask;

    public VMwareDatacenter GetDatacenter()
    {
        return m_datacenter;
    }

    public void SetDatacenter(VMwareDatacenter datacenter)
    {
        m_datacenter = datacenter;
    }

    public Task<VMwareDatacenterDetails> GetDatacenterDetailsTask()
    {
        return m_datacenterDetailsTask;
    }

    public void SetDatacenterDetailsTask(Task<VMwareDatacenterDetails> datacenterDetailsTask)
    {
        m_datacenterDetailsTask = datacenterDetailsTask;
    }
}
