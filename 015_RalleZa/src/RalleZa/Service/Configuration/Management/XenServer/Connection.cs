using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RalleZa.Types;

namespace RalleZa.Service.Configuration.Management.XenServer
{
    /// <summary>
    /// A session with a XenServer pool master over its management API (XML-RPC on the given port:
    /// HTTPS on 443, plain HTTP on any other). The agent keeps one open while XenServer monitoring
    /// is on; the manager opens one to test the settings. Hosts, virtual machines and snapshots are
    /// named by their uuid.
    /// </summary>
    public class Connection : IDisposable
    {
        private const string LogSource = "XenServer";
        private const string NullRef = "OpaqueRef:NULL";

        private readonly object sync = new object();
        private string server;
        private string userName;
        private string password;
        private int port;
        private string session;

        private Connection(string server, string userName, string password, int port)
        {
            this.server = server;
            this.userName = userName;
            this.password = password;
            this.port = port;
        }

        /// <summary>Makes a connection for the given pool master; nothing is sent until it is used.</summary>
        public static Connection GetConnection(string server, string userName, string password, int port)
        {
            return new Connection(server, userName, password, port);
        }

        private Uri Url
        {
            get { return new Uri((port == 443 ? "https://" : "http://") + server + ":" + port + "/"); }
        }

        /// <summary>
        /// Logs in with the user name and password; with <paramref name="reconnect"/> a session
        /// already open is closed and a new one is made. Throws when the server refuses or cannot
        /// be reached.
        /// </summary>
        public void Connect(bool reconnect)
        {
            lock (sync)
            {
                if (session != null && !reconnect)
                {
                    return;
                }

                Logout();
                session = (string)Call("session.login_with_password", userName, password);
            }
        }

        /// <summary>Opens the agent's session.</summary>
        public void InitializeService()
        {
            TraceLog.Trace(LogSource, "Connecting to XenServer " + server + ":" + port + "...");
            Connect(false);
        }

        public bool ConnectionSettingsHaveChanged(string server, string userName, string password, int port)
        {
            return this.server != server || this.userName != userName || this.password != password || this.port != port;
        }

        /// <summary>Takes the new settings; the next call logs in with them.</summary>
        public void ReloadConnectionSettings(string server, string userName, string password, int port)
        {
            lock (sync)
            {
                Logout();
                this.server = server;
                this.userName = userName;
                this.password = password;
                this.port = port;
            }
        }

        public List<XenServerHost> GetHosts()
        {
            return Records("host").Values
                .Select(host => new XenServerHost { Identifier = (string)host["uuid"], Name = (string)host["name_label"] })
                .ToList();
        }

        /// <summary>
        /// The virtual machines running on the host, or all of them when <paramref name="hostId"/>
        /// is null; templates, snapshots and the control domain are left out.
        /// </summary>
        public List<XenServerVM> GetVirtualMachines(string hostId)
        {
            string hostRef = hostId == null ? null : (string)Session("host.get_by_uuid", hostId);
            return Records("VM").Values
                .Where(vm => !(bool)vm["is_a_template"] && !(bool)vm["is_a_snapshot"] && !(bool)vm["is_control_domain"])
                .Where(vm => hostRef == null || (string)vm["resident_on"] == hostRef)
                .Select(vm => new XenServerVM
                {
                    Identifier = (string)vm["uuid"],
                    Name = (string)vm["name_label"],
                    PowerState = ParsePowerState(vm)
                })
                .ToList();
        }

        public XenServerHostDetails GetHostDetails(string hostId)
        {
            var host = (Hashtable)Session("host.get_record", Session("host.get_by_uuid", hostId));
            return new XenServerHostDetails
            {
                Identifier = (string)host["uuid"],
                Name = (string)host["name_label"],
                Description = (string)host["name_description"],
                Address = (string)host["address"],
                Enabled = (bool)host["enabled"]
            };
        }

        public XenServerVMDetails GetVirtualMachineDetails(string vmId)
        {
            var vm = (Hashtable)Session("VM.get_record", Session("VM.get_by_uuid", vmId));
            string hostRef = (string)vm["resident_on"];
            return new XenServerVMDetails
            {
                Identifier = (string)vm["uuid"],
                Name = (string)vm["name_label"],
                Description = (string)vm["name_description"],
                PowerState = ParsePowerState(vm),
                HostId = hostRef == NullRef ? null : (string)Session("host.get_uuid", hostRef)
            };
        }

        /// <summary>Runs a host command; a host is disabled before it is rebooted or shut down, as the server asks.</summary>
        public void ExecuteHostCommand(string hostId, XenServerHostCommand command)
        {
            object host = Session("host.get_by_uuid", hostId);
            switch (command)
            {
                case XenServerHostCommand.Enable:
                    Session("host.enable", host);
                    break;
                case XenServerHostCommand.Disable:
                    Session("host.disable", host);
                    break;
                case XenServerHostCommand.Reboot:
                    Session("host.disable", host);
                    Session("host.reboot", host);
                    break;
                case XenServerHostCommand.Shutdown:
                    Session("host.disable", host);
                    Session("host.shutdown", host);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(command), command, null);
            }
        }

        public void ExecuteVMCommand(string vmId, XenServerVMCommand command)
        {
            object vm = Session("VM.get_by_uuid", vmId);
            switch (command)
            {
                case XenServerVMCommand.Start:
                    Session("VM.start", vm, false, false);
                    break;
                case XenServerVMCommand.CleanShutdown:
                    Session("VM.clean_shutdown", vm);
                    break;
                case XenServerVMCommand.HardShutdown:
                    Session("VM.hard_shutdown", vm);
                    break;
                case XenServerVMCommand.CleanReboot:
                    Session("VM.clean_reboot", vm);
                    break;
                case XenServerVMCommand.HardReboot:
                    Session("VM.hard_reboot", vm);
                    break;
                case XenServerVMCommand.Suspend:
                    Session("VM.suspend", vm);
                    break;
                case XenServerVMCommand.Resume:
                    Session("VM.resume", vm, false, false);
                    break;
                case XenServerVMCommand.Pause:
                    Session("VM.pause", vm);
                    break;
                case XenServerVMCommand.Unpause:
                    Session("VM.unpause", vm);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(command), command, null);
            }
        }

        public List<XenServerVMSnapshot> GetVirtualMachineSnapshots(string vmId)
        {
            var vm = (Hashtable)Session("VM.get_record", Session("VM.get_by_uuid", vmId));
            return ((object[])vm["snapshots"])
                .Select(snapshot => (Hashtable)Session("VM.get_record", snapshot))
                .Select(snapshot => new XenServerVMSnapshot { Identifier = (string)snapshot["uuid"], Name = (string)snapshot["name_label"] })
                .ToList();
        }

        public void CreateSnapshot(string vmId, string snapshotName)
        {
            Session("VM.snapshot", Session("VM.get_by_uuid", vmId), snapshotName);
        }

        public void RevertToSnapshot(string snapshotId)
        {
            Session("VM.revert", Session("VM.get_by_uuid", snapshotId));
        }

        /// <summary>Closes the session.</summary>
        public void Dispose()
        {
            lock (sync)
            {
                Logout();
            }
        }

        private static XenServerVMPowerState ParsePowerState(Hashtable vm)
        {
            return (XenServerVMPowerState)Enum.Parse(typeof(XenServerVMPowerState), (string)vm["power_state"], true);
        }

        private Dictionary<string, Hashtable> Records(string className)
        {
            return ((Hashtable)Session(className + ".get_all_records")).Cast<DictionaryEntry>()
                .ToDictionary(entry => (string)entry.Key, entry => (Hashtable)entry.Value);
        }

        /// <summary>Calls a method that takes the session first, logging in when there is none yet.</summary>
        private object Session(string method, params object[] arguments)
        {
            Connect(false);
            return Call(method, new object[] { session }.Concat(arguments).ToArray());
        }

        private void Logout()
        {
            if (session == null)
            {
                return;
            }

            try
            {
                Call("session.logout", session);
            }
            catch (Exception ex)
            {
                TraceLog.Trace(LogSource, ex);
            }

            session = null;
        }

        /// <summary>
        /// Sends one call; the server answers a struct with Status "Success" and the Value, or
        /// "Failure" and the ErrorDescription, which is thrown.
        /// </summary>
        private object Call(string method, params object[] arguments)
        {
            var reply = (Hashtable)XmlRpc.Call(Url, method, arguments);
            if ((string)reply["Status"] == "Success")
            {
                return reply["Value"];
            }

            var error = (object[])reply["ErrorDescription"] ?? new object[0];
            throw new InvalidOperationException(string.Join(" ", error.Select(part => Convert.ToString(part))));
        }
    }
}
