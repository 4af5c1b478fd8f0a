/*
 * Exposes an IVMwareClient's queries and commands through a MonitorServiceBase2 data source by
 * forwarding each call to the injected client. The three private Query methods forward calls that
 * need no arguments directly. For calls that need arguments, each nested class holds the owning
 * data source and the arguments in public fields. Its one method reads them when invoked and
 * passes them, with the token, to the matching client method. Each such method matches
 * Func<CancellationToken, Task<T>>, so the call can be handed on as a delegate that needs only a
 * token.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types;

internal sealed partial class VMwareDataSource : MonitorServiceBase2, IVMwareClient
{
    /// <summary>
    /// Every forwarding method reads this field, the nested classes through owner; it is set once
    /// in the constructor.
    /// </summary>
    private readonly IVMwareClient client;

    /// <summary>
    /// id and jobRunner go straight to MonitorServiceBase2. client is stored without a null check,
    /// so a null client shows up only as a NullReferenceException when a forwarding method runs.
    /// </summary>
    public VMwareDataSource(long id, IVMwareClient client, IJobRunner jobRunner)
        : base(id, jobRunner)
    {
        this.client = client;
    }

    #region GetServerInfo
    /// <summary>
    /// Returns the client's task without await, so cancellation and faults come from that task; an
    /// exception the client throws before returning a task reaches the caller directly.
    /// </summary>
    private Task<VMwareServerInfo> QueryServerInfoAsync(CancellationToken cancellationToken)
    {
        return this.client.GetServerInfoAsync(cancellationToken);
    }
    #endregion GetServerInfo

    #region GetDatacenters
    /// <summary>
    /// Same pass-through as QueryServerInfoAsync; the enumerable is not enumerated here.
    /// </summary>
    private Task<IEnumerable<VMwareDatacenter>> QueryDatacentersAsync(CancellationToken cancellationToken)
    {
        return this.client.GetDatacentersAsync(cancellationToken);
    }
    #endregion GetDatacenters

    #region GetTopology
    /// <summary>
    /// Nothing is cached here, so each call goes to the client.
    /// </summary>
    private Task<VMwareTopology> QueryTopologyAsync(CancellationToken cancellationToken)
    {
        return this.client.GetTopologyAsync(cancellationToken);
    }
    #endregion GetTopology

    #region IsReachable
    /// <summary>
    /// Fields are read when IsHostReachableAsync runs, not when the instance is built, so changing
    /// hostName after wrapping the method in a delegate changes the host that is checked. owner
    /// must be set first or the call throws NullReferenceException. Every nested class below works
    /// the same way.
    /// </summary>
    private sealed class ReachabilityCheck
    {
        public VMwareDataSource owner;
        public string hostName;

        internal Task<bool> IsHostReachableAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.IsReachableAsync(this.hostName, cancellationToken);
        }
    }
    #endregion IsReachable

    #region ValidateCredentials
    /// <summary>
    /// Holds the arguments for the two-credential ValidateCredentialsAsync overload; the bool comes
    /// back from the client unchanged.
    /// </summary>
    private sealed class CredentialCheck
    {
        public VMwareDataSource owner;
        public string userName;
        public string password;

        internal Task<bool> ValidateCredentialsAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.ValidateCredentialsAsync(this.userName, this.password, cancellationToken);
        }
    }
    #endregion ValidateCredentials

    #region ValidateDomainCredentials
    /// <summary>
    /// Differs from CredentialCheck only by passing domain first, which selects the four-parameter
    /// ValidateCredentialsAsync overload at compile time; a null domain still goes to that
    /// overload.
    /// </summary>
    private sealed class DomainCredentialCheck
    {
        public VMwareDataSource owner;
        public string domain;
        public string userName;
        public string password;

        internal Task<bool> ValidateDomainCredentialsAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.ValidateCredentialsAsync(this.domain, this.userName, this.password, cancellationToken);
        }
    }
    #endregion ValidateDomainCredentials

    #region GetHostDetails
    /// <summary>
    /// Carries the VMwareHost whose details GetHostDetailsAsync asks the client for.
    /// </summary>
    private sealed class HostDetailsRequest
    {
        public VMwareDataSource owner;
        public VMwareHost host;

        internal Task<VMwareHostDetails> GetHostDetailsAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.GetHostDetailsAsync(this.host, cancellationToken);
        }
    }
    #endregion GetHostDetails

    #region GetAlarms
    /// <summary>
    /// Forwards only alarmQuery to GetAlarmsAsync, with no host; the host-scoped call is made by
    /// HostAlarmsQuery.
    /// </summary>
    private sealed class HostAlarmsRequest
    {
        public VMwareDataSource owner;
        public AlarmQuery alarmQuery;

        internal Task<VMwareAlarms> GetHostAlarmsAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.GetAlarmsAsync(this.alarmQuery, cancellationToken);
        }
    }
    #endregion GetAlarms

    #region GetDatacenterAlarms
    /// <summary>
    /// Passes datacenter before alarmQuery, the order GetDatacenterAlarmsAsync takes;
    /// VmAlarmsRequest, HostAlarmsQuery and ClusterAlarmsRequest use the same object-then-query
    /// order.
    /// </summary>
    private sealed class DatacenterAlarmsRequest
    {
        public VMwareDataSource owner;
        public VMwareDatacenter datacenter;
        public AlarmQuery alarmQuery;

        internal Task<VMwareAlarms> GetDatacenterAlarmsAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.GetDatacenterAlarmsAsync(this.datacenter, this.alarmQuery, cancellationToken);
        }
    }
    #endregion GetDatacenterAlarms

    #region RefreshSnapshot
    /// <summary>
    /// Returns the snapshot task from RefreshSnapshotAsync; the snapshot field itself is not
    /// reassigned.
    /// </summary>
    private sealed class SnapshotRequest
    {
        public VMwareDataSource owner;
        public VMwareVirtualMachineSnapshot snapshot;

        internal Task<VMwareVirtualMachineSnapshot> GetSnapshotAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.RefreshSnapshotAsync(this.snapshot, cancellationToken);
        }
    }
    #endregion RefreshSnapshot

    #region ExecuteVirtualMachineCommand
    /// <summary>
    /// vmId is a plain string, not a VMwareVirtualMachine, and is forwarded with command; the bool
    /// is the client's result.
    /// </summary>
    private sealed class VmCommandRequest
    {
        public VMwareDataSource owner;
        public string vmId;
        public VMwareVirtualMachineCommand command;

        internal Task<bool> ExecuteVmCommandAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.ExecuteVirtualMachineCommandAsync(this.vmId, this.command, cancellationToken);
        }
    }
    #endregion ExecuteVirtualMachineCommand

    #region GetVirtualMachineSnapshots
    private sealed class VmSnapshotsRequest
    {
        public VMwareDataSource owner;
        public VMwareVirtualMachine virtualMachine;

        internal Task<VMwareVirtualMachineSnapshots> GetVmSnapshotsAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.GetVirtualMachineSnapshotsAsync(this.virtualMachine, cancellationToken);
        }
    }
    #endregion GetVirtualMachineSnapshots

    #region GetVirtualMachineEvents
    /// <summary>
    /// since is a DateTime field, so if it is never set the client receives DateTime.MinValue;
    /// ClusterEventsRequest, DatacenterEventsRequest and HostEventsRequest share this shape.
    /// </summary>
    private sealed class VmEventsRequest
    {
        public VMwareDataSource owner;
        public VMwareVirtualMachine virtualMachine;
        public DateTime since;

        internal Task<VMwareEvents> GetVmEventsAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.GetVirtualMachineEventsAsync(this.virtualMachine, this.since, cancellationToken);
        }
    }
    #endregion GetVirtualMachineEvents

    #region GetClusterEvents
    private sealed class ClusterEventsRequest
    {
        public VMwareDataSource owner;
        public VMwareCluster cluster;
        public DateTime since;

        internal Task<VMwareEvents> GetClusterEventsAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.GetClusterEventsAsync(this.cluster, this.since, cancellationToken);
        }
    }
    #endregion GetClusterEvents

    #region GetDatacenterEvents
    private sealed class DatacenterEventsRequest
    {
        public VMwareDataSource owner;
        public VMwareDatacenter datacenter;
        public DateTime since;

        internal Task<VMwareEvents> GetDatacenterEventsAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.GetDatacenterEventsAsync(this.datacenter, this.since, cancellationToken);
        }
    }
    #endregion GetDatacenterEvents

    #region GetVirtualMachineAlarms
    private sealed class VmAlarmsRequest
    {
        public VMwareDataSource owner;
        public VMwareVirtualMachine virtualMachine;
        public AlarmQuery alarmQuery;

        internal Task<VMwareAlarms> GetVmAlarmsAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.GetVirtualMachineAlarmsAsync(this.virtualMachine, this.alarmQuery, cancellationToken);
        }
    }
    #endregion GetVirtualMachineAlarms

    #region GetClusterDetails
    private sealed class ClusterDetailsRequest
    {
        public VMwareDataSource owner;
        public VMwareCluster cluster;

        internal Task<VMwareClusterDetails> GetClusterDetailsAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.GetClusterDetailsAsync(this.cluster, cancellationToken);
        }
    }
    #endregion GetClusterDetails

    #region Search
    /// <summary>
    /// query is forwarded unchanged; null or empty strings are not filtered here.
    /// </summary>
    private sealed class SearchRequest
    {
        public VMwareDataSource owner;
        public string query;

        internal Task<VMwareSearchResult> SearchAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.SearchAsync(this.query, cancellationToken);
        }
    }
    #endregion Search

    #region GetHostEvents
    private sealed class HostEventsRequest
    {
        public VMwareDataSource owner;
        public VMwareHost host;
        public DateTime since;

        internal Task<VMwareEvents> GetHostEventsAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.GetHostEventsAsync(this.host, this.since, cancellationToken);
        }
    }
    #endregion GetHostEvents

    #region GetDatacenterDetails
    private sealed class DatacenterDetailsRequest
    {
        public VMwareDataSource owner;
        public VMwareDatacenter datacenter;

        internal Task<VMwareDatacenterDetails> GetDatacenterDetailsAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.GetDatacenterDetailsAsync(this.datacenter, cancellationToken);
        }
    }
    #endregion GetDatacenterDetails

    #region GetHostAlarms
    private sealed class HostAlarmsQuery
    {
        public VMwareDataSource owner;
        public VMwareHost host;
        public AlarmQuery alarmQuery;

        internal Task<VMwareAlarms> GetHostAlarmsForQueryAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.GetHostAlarmsAsync(this.host, this.alarmQuery, cancellationToken);
        }
    }
    #endregion GetHostAlarms

    #region GetClusterAlarms
    private sealed class ClusterAlarmsRequest
    {
        public VMwareDataSource owner;
        public VMwareCluster cluster;
        public AlarmQuery alarmQuery;

        internal Task<VMwareAlarms> GetClusterAlarmsAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.GetClusterAlarmsAsync(this.cluster, this.alarmQuery, cancellationToken);
        }
    }
    #endregion GetClusterAlarms

    #region IsAvailable
    /// <summary>
    /// Calls IsAvailableAsync with name and yields its bool unchanged.
    /// </summary>
    private sealed class NameValidation
    {
        public VMwareDataSource owner;
        public string name;

        internal Task<bool> IsNameValidAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.IsAvailableAsync(this.name, cancellationToken);
        }
    }
    #endregion IsAvailable

    #region GetVirtualMachineDetails
    private sealed class VmDetailsRequest
    {
        public VMwareDataSource owner;
        public VMwareVirtualMachine virtualMachine;

        internal Task<VMwareVirtualMachineDetails> GetVmDetailsAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.GetVirtualMachineDetailsAsync(this.virtualMachine, cancellationToken);
        }
    }
    #endregion GetVirtualMachineDetails

    #region ExecuteHostCommand
    /// <summary>
    /// The host counterpart of VmCommandRequest: hostId and command go to ExecuteHostCommandAsync.
    /// </summary>
    private sealed class HostCommandRequest
    {
        public VMwareDataSource owner;
        public string hostId;
        public VMwareHostCommand command;

        internal Task<bool> SendHostCommandAsync(CancellationToken cancellationToken)
        {
            return this.owner.client.ExecuteHostCommandAsync(this.hostId, this.command, cancellationToken);
        }
    }
    #endregion ExecuteHostCommand
}
