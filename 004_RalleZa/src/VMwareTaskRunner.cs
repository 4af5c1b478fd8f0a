using ELLEDEX.Framework.Utils;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Management.VMware;
using RalleZa.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

/// <summary>
/// Provides methods for communicating with VMware vSphere servers.
/// </summary>
internal sealed class VMwareTaskRunner : IVMwareClient
{
    /// <summary>
    /// Every call goes through this one connection; the semaphore below limits how many calls use
    /// it at the same time.
    /// </summary>
    private readonly Connection _connection;

    /// <summary>
    /// At most 25 calls run at once. The initial and maximum counts must stay equal, or a Release
    /// could push the count past the limit.
    /// </summary>
    private readonly SemaphoreSlim _throttler = new SemaphoreSlim(25, 25);

    /// <summary>
    /// Creates a new instance of the class.
    /// </summary>
    /// <param name="connection"></param>
    public VMwareTaskRunner(Connection connection)
    {
        _connection = connection;
    }

    /// <summary>
    /// Runs an asynchronous task while a semaphore limits how many tasks run at the same time.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="action"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    private async Task<T> ExecuteTask<T>(Func<CancellationToken, Task<T>> action, CancellationToken cancellationToken)
    {
        // This wait is asynchronous, so the calling thread is not held while a slot frees up. If the
        // token is cancelled first, it throws OperationCanceledException, nothing is acquired, and
        // there is nothing to release.
        await _throttler.WaitAsync(cancellationToken);

        try
        {
            // The slot stays held until the inner task finishes. Release runs only after the
            // await, so the limit counts running calls, not just calls that have started.
            return await action(cancellationToken);
        }
        finally
        {
            // This always runs, even when the action throws or is cancelled. Without it, each
            // failure would use up a slot for good, and after 25 failures every later call would
            // block forever.
            _throttler.Release();
        }
    }

    /// <summary>
    /// Gets information about a VMware vSphere server.
    /// </summary>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<VMwareServerInfo> GetServerInfoAsync(CancellationToken cancellationToken)
    {
        return ExecuteTask<VMwareServerInfo>(LoadServerInfoAsync, cancellationToken);
    }

    private Task<VMwareServerInfo> LoadServerInfoAsync(CancellationToken cancellationToken)
    {
        // The connection call is synchronous, so it runs on a thread-pool task. If the token is
        // already cancelled, the task is cancelled before the delegate ever runs.
        return Task.Factory.StartNew(() =>
        {
            VMwareServerInfo serverInfo = _connection.GetServerInfo();
            return serverInfo;
        }, cancellationToken);
    }

    /// <summary>
    /// Gets information about VMware vSphere datacenters.
    /// </summary>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<IEnumerable<VMwareDatacenter>> GetDatacentersAsync(CancellationToken cancellationToken)
    {
        return ExecuteTask<IEnumerable<VMwareDatacenter>>(LoadDatacentersAsync, cancellationToken);
    }

    private Task<IEnumerable<VMwareDatacenter>> LoadDatacentersAsync(CancellationToken cancellationToken)
    {
        return Task.Factory.StartNew(GetDatacenters, cancellationToken);
    }

    private IEnumerable<VMwareDatacenter> GetDatacenters()
    {
        IEnumerable<VMwareDatacenter> result = _connection.GetDatacenters();
        return result;
    }

    /// <summary>
    /// Gets information about VMware vSphere resource topology.
    /// </summary>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<VMwareTopology> GetTopologyAsync(CancellationToken cancellationToken)
    {
        return ExecuteTask<VMwareTopology>(LoadTopologyAsync, cancellationToken);
    }

    private Task<VMwareTopology> LoadTopologyAsync(CancellationToken cancellationToken)
    {
        return Task.Factory.StartNew(() =>
        {
            // A null topology counts as a failure and faults the task, so callers never get null
            // back.
            var topology = _connection.GetTopologyCold();
            if (topology == null)
            {
                throw new Exception(StringResolver.GetString(-3863664));
            }

            return topology;
        }, cancellationToken);
    }

    /// <summary>
    /// Gets information about alarms of a VMware vSphere cluster.
    /// </summary>
    /// <param name="cluster"></param>
    /// <param name="window"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<VMwareAlarms> GetClusterAlarmsAsync(VMwareCluster cluster, VMwareAlarmFilterHolder window, CancellationToken cancellationToken)
    {
        // Each method below follows the same pattern: a synchronous connection call runs on the
        // pool, inside the throttle, and a null reply or a non-empty Error turns into a faulted
        // task.
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            var alarms = _connection.GetAlarms(cluster.Identifier, VMwareItemType.Cluster, window.GetAlarmFilter(), window.GetFilterName());
            if (alarms == null)
            {
                throw new Exception(StringResolver.GetString(-3863664));
            }

            return alarms;
        }, token), cancellationToken);
    }

    /// <summary>
    /// Gets information about details of a VMware vSphere cluster.
    /// </summary>
    /// <param name="cluster"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<VMwareClusterDetails> GetClusterDetailsAsync(VMwareCluster cluster, CancellationToken cancellationToken)
    {
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            var reply = _connection.GetClusterDetails(cluster.Identifier);
            // A details reply carries its failure in Error instead of being null, so any non-empty
            // text faults the task with that message. A null reply would throw
            // NullReferenceException here.
            if (!string.IsNullOrEmpty(reply.Error))
            {
                throw new Exception(reply.Error);
            }

            return reply;
        }, token), cancellationToken);
    }

    /// <summary>
    /// Gets information about events of a VMware vSphere cluster.
    /// </summary>
    /// <param name="cluster"></param>
    /// <param name="since"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<VMwareEvents> GetClusterEventsAsync(VMwareCluster cluster, DateTime since, CancellationToken cancellationToken)
    {
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            // A null events reply faults the task. An empty collection is returned unchanged.
            var events = _connection.GetEvents(cluster.Identifier, VMwareItemType.Cluster, since);
            if (events == null)
            {
                throw new Exception(StringResolver.GetString(-3863640));
            }

            return events;
        }, token), cancellationToken);
    }

    /// <summary>
    /// Gets information about details of a VMware vSphere datacenter.
    /// </summary>
    /// <param name="datacenter"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<VMwareDatacenterDetails> GetDatacenterDetailsAsync(VMwareDatacenter datacenter, CancellationToken cancellationToken)
    {
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            var reply = _connection.GetDatacenterDetails(datacenter.Identifier);
            if (!string.IsNullOrEmpty(reply.Error))
            {
                throw new Exception(reply.Error);
            }

            return reply;
        }, token), cancellationToken);
    }

    /// <summary>
    /// Gets information about alarms of a VMware vSphere datacenter.
    /// </summary>
    /// <param name="datacenter"></param>
    /// <param name="window"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<VMwareAlarms> GetDatacenterAlarmsAsync(VMwareDatacenter datacenter, VMwareAlarmFilterHolder window, CancellationToken cancellationToken)
    {
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            var alarms = _connection.GetAlarms(datacenter.Identifier, VMwareItemType.Datacenter, window.GetAlarmFilter(), window.GetFilterName());
            if (alarms == null)
            {
                throw new Exception(StringResolver.GetString(-3863664));
            }

            return alarms;
        }, token), cancellationToken);
    }

    /// <summary>
    /// Gets information about events of a VMware vSphere datacenter.
    /// </summary>
    /// <param name="datacenter"></param>
    /// <param name="since"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<VMwareEvents> GetDatacenterEventsAsync(VMwareDatacenter datacenter, DateTime since, CancellationToken cancellationToken)
    {
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            var events = _connection.GetEvents(datacenter.Identifier, VMwareItemType.Datacenter, since);
            if (events == null)
            {
                throw new Exception(StringResolver.GetString(-3863640));
            }

            return events;
        }, token), cancellationToken);
    }

    /// <summary>
    /// Gets information about details of a VMware vSphere host.
    /// </summary>
    /// <param name="host"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<VMwareHostDetails> GetHostDetailsAsync(VMwareHost host, CancellationToken cancellationToken)
    {
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            var reply = _connection.GetHostDetails(host.Identifier);
            if (!string.IsNullOrEmpty(reply.Error))
            {
                throw new Exception(reply.Error);
            }

            return reply;
        }, token), cancellationToken);
    }

    /// <summary>
    /// Gets information about alarms of a VMware vSphere host.
    /// </summary>
    /// <param name="host"></param>
    /// <param name="window"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<VMwareAlarms> GetHostAlarmsAsync(VMwareHost host, VMwareAlarmFilterHolder window, CancellationToken cancellationToken)
    {
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            var alarms = _connection.GetAlarms(host.Identifier, VMwareItemType.Host, window.GetAlarmFilter(), window.GetFilterName());
            if (alarms == null)
            {
                throw new Exception(StringResolver.GetString(-3863664));
            }

            return alarms;
        }, token), cancellationToken);
    }

    /// <summary>
    /// Gets information about events of a VMware vSphere host.
    /// </summary>
    /// <param name="host"></param>
    /// <param name="since"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<VMwareEvents> GetHostEventsAsync(VMwareHost host, DateTime since, CancellationToken cancellationToken)
    {
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            var events = _connection.GetEvents(host.Identifier, VMwareItemType.Host, since);
            if (events == null)
            {
                throw new Exception(StringResolver.GetString(-3863640));
            }

            return events;
        }, token), cancellationToken);
    }

    /// <summary>
    /// Gets information about details of a VMware vSphere virtual machine.
    /// </summary>
    /// <param name="virtualMachine"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<VMwareVirtualMachineDetails> GetVirtualMachineDetailsAsync(VMwareVirtualMachine virtualMachine, CancellationToken cancellationToken)
    {
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            var reply = _connection.GetVirtualMachineDetails(virtualMachine.Identifier);
            if (!string.IsNullOrEmpty(reply.Error))
            {
                throw new Exception(reply.Error);
            }

            return reply;
        }, token), cancellationToken);
    }

    /// <summary>
    /// Gets information about events of a VMware vSphere virtual machine.
    /// </summary>
    /// <param name="virtualMachine"></param>
    /// <param name="since"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<VMwareEvents> GetVirtualMachineEventsAsync(VMwareVirtualMachine virtualMachine, DateTime since, CancellationToken cancellationToken)
    {
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            var events = _connection.GetEvents(virtualMachine.Identifier, VMwareItemType.VirtualMachine, since);
            if (events == null)
            {
                throw new Exception(StringResolver.GetString(-3863640));
            }

            return events;
        }, token), cancellationToken);
    }

    /// <summary>
    /// Searches VMware vSphere repository across datacenters, clusters, hosts, virtual machines for the searched term.
    /// </summary>
    /// <param name="query"></param>
    /// <param name="cancellationToken"></param>
    public Task<VMwareSearchResult> SearchAsync(string query, CancellationToken cancellationToken)
    {
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            // The result is returned without a null check, so a null search result reaches the
            // caller as is.
            var result = _connection.SearchCold(query);
            return result;
        }, token), cancellationToken);
    }

    /// <summary>
    /// Deletes a vSphere Virtual Machine Snapshot.
    /// </summary>
    /// <param name="virtualMachineId"></param>
    /// <param name="snapshotId"></param>
    /// <param name="cancellationToken"></param>
    public Task<bool> DeleteVirtualMachineSnapshotAsync(string virtualMachineId, string snapshotId, CancellationToken cancellationToken)
    {
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            // The result is true whenever the call returns without throwing. A failure only shows
            // up as an exception that faults the task.
            _connection.DeleteVMwareVirtualMachineSnapshot(virtualMachineId, snapshotId);
            return true;
        }, token), cancellationToken);
    }

    /// <summary>
    /// Reverts to a vSphere Virtual Machine Snapshot.
    /// </summary>
    /// <param name="snapshotId"></param>
    /// <param name="cancellationToken"></param>
    public Task<bool> RevertToVirtualMachineSnapshotAsync(string snapshotId, CancellationToken cancellationToken)
    {
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            _connection.RevertToVMwareVirtualMachineSnapshot(snapshotId);
            return true;
        }, token), cancellationToken);
    }

    /// <summary>
    /// Executes a host command.
    /// </summary>
    /// <param name="hostId"></param>
    /// <param name="command"></param>
    /// <param name="cancellationToken"></param>
    public Task<bool> ExecuteHostCommand(string hostId, VMwareHostCommand command, CancellationToken cancellationToken)
    {
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            _connection.ExecuteHostCommand(hostId, command);
            return true;
        }, token), cancellationToken);
    }

    /// <summary>
    /// Gets information about all VMware vSphere selected topology objects alarms.
    /// </summary>
    /// <param name="window"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<VMwareAlarms> GetSelectedTopologyAlarmsAsync(VMwareAlarmFilterHolder window, CancellationToken cancellationToken)
    {
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            // A null identifier with VMwareItemType.All asks for alarms across the whole selected
            // topology instead of one object.
            var alarms = _connection.GetAlarms(null, VMwareItemType.All, window.GetAlarmFilter(), window.GetFilterName());
            if (alarms == null)
            {
                throw new Exception(StringResolver.GetString(-3863664));
            }

            return alarms;
        }, token), cancellationToken);
    }

    /// <summary>
    /// Acknowledges a VMware vSphere Alarm.
    /// </summary>
    /// <param name="alarmId"></param>
    /// <param name="cancellationToken"></param>
    public Task<bool> AcknowledgeAlarmAsync(string alarmId, CancellationToken cancellationToken)
    {
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            _connection.AcknowledgeAlarm(alarmId);
            return true;
        }, token), cancellationToken);
    }

    /// <summary>
    /// Gets information about Virtual Machine snapshots of a VMware vSphere Virtual Machine.
    /// </summary>
    /// <param name="virtualMachine"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<VMwareVirtualMachineSnapshots> GetVirtualMachineSnapshotsAsync(VMwareVirtualMachine virtualMachine, CancellationToken cancellationToken)
    {
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            var reply = _connection.GetVirtualMachineSnapshots(virtualMachine.Identifier);
            if (!string.IsNullOrEmpty(reply.Error))
            {
                throw new Exception(reply.Error);
            }

            return reply;
        }, token), cancellationToken);
    }

    /// <summary>
    /// Gets information about a VMware vSphere Virtual Machine Snapshot contained by a Virtual Machine.
    /// </summary>
    /// <param name="snapshot"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<VMwareVirtualMachineSnapshot> GetVirtualMachineSnapshotDetailsAsync(VMwareVirtualMachineSnapshot snapshot, CancellationToken cancellationToken)
    {
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            // Only the identifier from the given snapshot is used. The reply is a new object, and
            // a null reply faults the task.
            var reply = _connection.GetVirtualMachineSnapshotDetails(snapshot.Identifier);
            if (reply == null)
            {
                throw new Exception(StringResolver.GetString(-3863664));
            }

            return reply;
        }, token), cancellationToken);
    }

    /// <summary>
    /// Creates a vSphere Virtual Machine Snapshot.
    /// </summary>
    /// <param name="virtualMachineId"></param>
    /// <param name="snapshotName"></param>
    /// <param name="description"></param>
    /// <param name="cancellationToken"></param>
    public Task<bool> CreateVirtualMachineSnapshotAsync(string virtualMachineId, string snapshotName, string description, CancellationToken cancellationToken)
    {
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            _connection.CreateVMwareVirtualMachineSnapshot(virtualMachineId, snapshotName, description);
            return true;
        }, token), cancellationToken);
    }

    /// <summary>
    /// Executes a virtual machine command.
    /// </summary>
    /// <param name="virtualMachineId"></param>
    /// <param name="command"></param>
    /// <param name="cancellationToken"></param>
    public Task<bool> ExecuteVirtualMachineCommand(string virtualMachineId, VMwareVirtualMachineCommand command, CancellationToken cancellationToken)
    {
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            _connection.ExecuteVirtualMachineCommand(virtualMachineId, command);
            return true;
        }, token), cancellationToken);
    }

    /// <summary>
    /// Gets information about alarms of a VMware vSphere virtual machine.
    /// </summary>
    /// <param name="virtualMachine"></param>
    /// <param name="window"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<VMwareAlarms> GetVirtualMachineAlarmsAsync(VMwareVirtualMachine virtualMachine, VMwareAlarmFilterHolder window, CancellationToken cancellationToken)
    {
        return ExecuteTask(token => Task.Factory.StartNew(() =>
        {
            var alarms = _connection.GetAlarms(virtualMachine.Identifier, VMwareItemType.VirtualMachine, window.GetAlarmFilter(), window.GetFilterName());
            if (alarms == null)
            {
                throw new Exception(StringResolver.GetString(-3863664));
            }

            return alarms;
        }, token), cancellationToken);
    }
}
