using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using RalleZa.Types;
using Task = System.Threading.Tasks.Task;

namespace RalleZa.Service.Configuration.Management.VMware
{
    /// <summary>
    /// A session with a vCenter or ESXi server over the vSphere web services API. Datacenters,
    /// clusters, hosts, virtual machines, snapshots and alarms are named by their managed object
    /// (or alarm state) identifiers. The topology read last is kept: the warmed calls answer from
    /// it, the cold calls read the server again.
    /// </summary>
    public class Connection : IDisposable
    {
        protected const string LogSource = "VMware";
        private static readonly XNamespace Vim = VimClient.Vim;
        private static readonly string[] EntityTypes = { "Folder", "Datacenter", "ComputeResource", "HostSystem", "VirtualMachine" };

        private readonly object sync = new object();
        private readonly bool trustRemoteCertificate;
        private string server;
        private string userName;
        private string password;
        private VimClient client;
        private XElement serviceContent;
        private Dictionary<string, Entity> inventory;

        public Connection(string server, string userName, string password)
            : this(server, userName, password, false)
        {
        }

        /// <param name="server">The server's name, or the API's whole URL.</param>
        /// <param name="trustRemoteCertificate">Whether the server's certificate is taken without checking it.</param>
        public Connection(string server, string userName, string password, bool trustRemoteCertificate)
        {
            this.server = server;
            this.userName = userName;
            this.password = password;
            this.trustRemoteCertificate = trustRemoteCertificate;
        }

        /// <summary>Logs in and out with a session of its own; throws what the server or the network throws.</summary>
        public void TestConnection()
        {
            var test = new VimClient(server, trustRemoteCertificate);
            XElement content = Login(test);
            Logout(test, content);
        }

        /// <summary>Logs in and reads the topology, in the background unless <paramref name="waitForTopology"/>.</summary>
        public void InitializeService(bool waitForTopology)
        {
            Task load = Task.Factory.StartNew(() =>
            {
                try
                {
                    GetTopologyCold();
                }
                catch (Exception ex)
                {
                    TraceLog.Trace(LogSource, ex);
                }
            });
            if (waitForTopology)
            {
                load.Wait();
            }
        }

        public bool ConnectionSettingsHaveChanged(string server, string userName, string password)
        {
            return this.server != server || this.userName != userName || this.password != password;
        }

        /// <summary>Closes the session and forgets the topology; the next call logs in with the new settings.</summary>
        public void ReloadConnectionSettings(string server, string userName, string password)
        {
            lock (sync)
            {
                Close();
                this.server = server;
                this.userName = userName;
                this.password = password;
            }
        }

        public VMwareServerInfo GetServerInfo()
        {
            XElement about = Content().Element(Vim + "about");
            return new VMwareServerInfo { Name = (string)about.Element(Vim + "fullName"), Version = (string)about.Element(Vim + "version") };
        }

        public List<VMwareDatacenter> GetDatacenters()
        {
            return GetTopologyCold().Datacenters;
        }

        /// <summary>Reads the topology from the server and keeps it.</summary>
        public VMwareTopology GetTopologyCold()
        {
            return ToTopology(LoadInventory());
        }

        /// <summary>The topology read last (read now if there is none).</summary>
        public VMwareTopology GetTopologyWarmed()
        {
            return ToTopology(inventory ?? LoadInventory());
        }

        public VMwareDatacenterDetails GetDatacenterDetails(string identifier)
        {
            try
            {
                Dictionary<string, Entity> entities = LoadInventory();
                Entity datacenter = Find(entities, identifier, "Datacenter");
                VMwareTopology topology = ToTopology(entities);
                return new VMwareDatacenterDetails
                {
                    Identifier = identifier,
                    Name = datacenter.Name,
                    Clusters = topology.Clusters.Where(cluster => cluster.ParentIdentifier == identifier).ToList(),
                    Hosts = topology.Hosts.Where(host => Ancestor(entities, entities[host.Identifier], "Datacenter")?.Id == identifier).ToList()
                };
            }
            catch (Exception ex)
            {
                return new VMwareDatacenterDetails { Identifier = identifier, Error = ex.Message };
            }
        }

        public VMwareClusterDetails GetClusterDetails(string identifier)
        {
            try
            {
                Dictionary<string, Entity> entities = LoadInventory();
                Entity cluster = Find(entities, identifier, "ClusterComputeResource");
                return new VMwareClusterDetails
                {
                    Identifier = identifier,
                    Name = cluster.Name,
                    Hosts = ToTopology(entities).Hosts.Where(host => host.ParentIdentifier == identifier).ToList()
                };
            }
            catch (Exception ex)
            {
                return new VMwareClusterDetails { Identifier = identifier, Error = ex.Message };
            }
        }

        public VMwareHostDetails GetHostDetails(string identifier)
        {
            try
            {
                Dictionary<string, Entity> entities = LoadInventory();
                VMwareHost host = ToHost(entities, Find(entities, identifier, "HostSystem"));
                return new VMwareHostDetails
                {
                    Identifier = identifier,
                    Name = host.Name,
                    State = host.State,
                    VirtualMachines = ToTopology(entities).VirtualMachines.Where(vm => vm.ParentIdentifier == identifier).ToList()
                };
            }
            catch (Exception ex)
            {
                return new VMwareHostDetails { Identifier = identifier, Error = ex.Message };
            }
        }

        public VMwareVirtualMachineDetails GetVirtualMachineDetails(string identifier)
        {
            try
            {
                VMwareVirtualMachine vm = ToVirtualMachine(Find(LoadInventory(), identifier, "VirtualMachine"));
                return new VMwareVirtualMachineDetails { Identifier = identifier, Name = vm.Name, State = vm.State, HostIdentifier = vm.ParentIdentifier };
            }
            catch (Exception ex)
            {
                return new VMwareVirtualMachineDetails { Identifier = identifier, Error = ex.Message };
            }
        }

        public VMwareVirtualMachineSnapshots GetVirtualMachineSnapshots(string virtualMachineIdentifier)
        {
            try
            {
                Entity vm = Find(LoadInventory(), virtualMachineIdentifier, "VirtualMachine");
                return new VMwareVirtualMachineSnapshots { VirtualMachineIdentifier = virtualMachineIdentifier, Snapshots = Snapshots(vm).ToList() };
            }
            catch (Exception ex)
            {
                return new VMwareVirtualMachineSnapshots { VirtualMachineIdentifier = virtualMachineIdentifier, Error = ex.Message };
            }
        }

        /// <summary>The snapshot of any virtual machine; null when there is none of that identifier.</summary>
        public VMwareVirtualMachineSnapshot GetVirtualMachineSnapshotDetails(string snapshotIdentifier)
        {
            return LoadInventory().Values.Where(entity => entity.Type == "VirtualMachine").SelectMany(Snapshots)
                .FirstOrDefault(snapshot => snapshot.Identifier == snapshotIdentifier);
        }

        /// <summary>
        /// The triggered alarms of the item (of the whole topology for VMwareItemType.All), of the
        /// filter's status, after the alarm <paramref name="lastIdentifier"/> when one is given.
        /// </summary>
        public VMwareAlarms GetAlarms(string identifier, VMwareItemType itemType, VMwareAlarmFilterType filterType, string lastIdentifier)
        {
            IEnumerable<XElement> states = TriggeredAlarms(LoadInventory(), itemType == VMwareItemType.All ? null : identifier)
                .Where(state => filterType == VMwareAlarmFilterType.All
                    || (string)state.Element(Vim + "overallStatus") == (filterType == VMwareAlarmFilterType.Alarms ? "red" : "yellow"));
            if (!string.IsNullOrEmpty(lastIdentifier))
            {
                states = states.SkipWhile(state => (string)state.Element(Vim + "key") != lastIdentifier).Skip(1);
            }

            List<XElement> selected = states.ToList();
            Dictionary<string, string> names = AlarmNames(selected.Select(state => (string)state.Element(Vim + "alarm")));
            return new VMwareAlarms
            {
                Source = server,
                Alarms = selected.Select(state => new VMwareAlarm
                {
                    Identifier = (string)state.Element(Vim + "key"),
                    Name = names[(string)state.Element(Vim + "alarm")],
                    EntityIdentifier = (string)state.Element(Vim + "entity"),
                    State = (VMwareAlarmState)Enum.Parse(typeof(VMwareAlarmState), (string)state.Element(Vim + "overallStatus"), true),
                    Acknowledged = (bool?)state.Element(Vim + "acknowledged") ?? false
                }).ToList()
            };
        }

        public void AcknowledgeAlarm(string alarmIdentifier)
        {
            XElement state = TriggeredAlarms(LoadInventory(), null).FirstOrDefault(alarm => (string)alarm.Element(Vim + "key") == alarmIdentifier)
                ?? throw new ArgumentException("No triggered alarm " + alarmIdentifier, nameof(alarmIdentifier));
            XElement entity = state.Element(Vim + "entity");
            Call("AcknowledgeAlarm", "AlarmManager", Content().Element(Vim + "alarmManager").Value,
                VimClient.Ref("alarm", "Alarm", (string)state.Element(Vim + "alarm")),
                VimClient.Ref("entity", (string)entity.Attribute("type"), entity.Value));
        }

        /// <summary>The events of the item and the items under it since the given time.</summary>
        public VMwareEvents GetEvents(string identifier, VMwareItemType itemType, DateTime since)
        {
            var filter = new XElement(Vim + "filter",
                new XElement(Vim + "entity", VimClient.Ref("entity", ManagedType(itemType), identifier), new XElement(Vim + "recursion", "all")),
                new XElement(Vim + "time", new XElement(Vim + "beginTime", since.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'"))));
            XElement[] events = Call("QueryEvents", "EventManager", Content().Element(Vim + "eventManager").Value, filter);
            return new VMwareEvents
            {
                Source = server,
                Events = events.Select(e => new VMwareEvent
                {
                    Identifier = (string)e.Element(Vim + "key"),
                    Time = ((DateTime)e.Element(Vim + "createdTime")).ToUniversalTime(),
                    Message = (string)e.Element(Vim + "fullFormattedMessage")
                }).ToList()
            };
        }

        /// <summary>The items of the topology read last whose name holds the text; the requester is not part of the answer.</summary>
        public VMwareSearchResult Search(string text, string mobileDeviceIdentifier)
        {
            return Search(GetTopologyWarmed(), text);
        }

        public VMwareSearchResult SearchCold(string text)
        {
            return Search(GetTopologyCold(), text);
        }

        public void CreateVMwareVirtualMachineSnapshot(string virtualMachineIdentifier, string name, string description)
        {
            Call("CreateSnapshot_Task", "VirtualMachine", virtualMachineIdentifier, new XElement(Vim + "name", name),
                new XElement(Vim + "description", description), new XElement(Vim + "memory", false), new XElement(Vim + "quiesce", false));
        }

        public void DeleteVMwareVirtualMachineSnapshot(string virtualMachineIdentifier, string snapshotIdentifier)
        {
            Call("RemoveSnapshot_Task", "VirtualMachineSnapshot", snapshotIdentifier, new XElement(Vim + "removeChildren", false));
        }

        public void RevertToVMwareVirtualMachineSnapshot(string snapshotIdentifier)
        {
            Call("RevertToSnapshot_Task", "VirtualMachineSnapshot", snapshotIdentifier);
        }

        /// <summary>Starts the host command; a reboot or shutdown is not forced out of running machines.</summary>
        public void ExecuteHostCommand(string hostIdentifier, VMwareHostCommand command)
        {
            switch (command)
            {
                case VMwareHostCommand.Reboot:
                    Call("RebootHost_Task", "HostSystem", hostIdentifier, new XElement(Vim + "force", false));
                    break;
                case VMwareHostCommand.Shutdown:
                    Call("ShutdownHost_Task", "HostSystem", hostIdentifier, new XElement(Vim + "force", false));
                    break;
                case VMwareHostCommand.EnterMaintenanceMode:
                    Call("EnterMaintenanceMode_Task", "HostSystem", hostIdentifier, new XElement(Vim + "timeout", 0));
                    break;
                case VMwareHostCommand.ExitMaintenanceMode:
                    Call("ExitMaintenanceMode_Task", "HostSystem", hostIdentifier, new XElement(Vim + "timeout", 0));
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(command), command, null);
            }
        }

        public void ExecuteVirtualMachineCommand(string virtualMachineIdentifier, VMwareVirtualMachineCommand command)
        {
            string[] methods = { "PowerOnVM_Task", "PowerOffVM_Task", "SuspendVM_Task", "ResetVM_Task", "ShutdownGuest", "RebootGuest" };
            if ((int)command < 0 || (int)command >= methods.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(command), command, null);
            }

            Call(methods[(int)command], "VirtualMachine", virtualMachineIdentifier);
        }

        /// <summary>Logs out.</summary>
        public virtual void Dispose()
        {
            lock (sync)
            {
                Close();
            }
        }

        private XElement[] Call(string method, string type, string value, params object[] arguments)
        {
            VimClient session;
            lock (sync)
            {
                if (client == null)
                {
                    var newClient = new VimClient(server, trustRemoteCertificate);
                    serviceContent = Login(newClient);
                    client = newClient;
                }

                session = client;
            }

            return session.Call(method, type, value, arguments);
        }

        private XElement Content()
        {
            Call("CurrentTime", "ServiceInstance", "ServiceInstance");
            return serviceContent;
        }

        private XElement Login(VimClient vim)
        {
            XElement content = vim.Call("RetrieveServiceContent", "ServiceInstance", "ServiceInstance")[0];
            vim.Call("Login", "SessionManager", content.Element(Vim + "sessionManager").Value,
                new XElement(Vim + "userName", userName), new XElement(Vim + "password", password));
            return content;
        }

        private static void Logout(VimClient vim, XElement content)
        {
            vim.Call("Logout", "SessionManager", content.Element(Vim + "sessionManager").Value);
        }

        private void Close()
        {
            inventory = null;
            if (client == null)
            {
                return;
            }

            try
            {
                Logout(client, serviceContent);
            }
            catch (Exception ex)
            {
                TraceLog.Trace(LogSource, ex);
            }

            client = null;
        }

        /// <summary>Reads every managed entity with the properties the topology, snapshots and alarms need, and keeps them.</summary>
        private Dictionary<string, Entity> LoadInventory()
        {
            XElement content = Content();
            string view = Call("CreateContainerView", "ViewManager", content.Element(Vim + "viewManager").Value,
                VimClient.Ref("container", "Folder", content.Element(Vim + "rootFolder").Value),
                EntityTypes.Select(type => new XElement(Vim + "type", type)), new XElement(Vim + "recursive", true))[0].Value;
            try
            {
                var objects = new XElement(Vim + "objectSet", VimClient.Ref("obj", "ContainerView", view), new XElement(Vim + "skip", true),
                    new XElement(Vim + "selectSet", new XAttribute(VimClient.Xsi + "type", "TraversalSpec"),
                        new XElement(Vim + "name", "view"), new XElement(Vim + "type", "ContainerView"),
                        new XElement(Vim + "path", "view"), new XElement(Vim + "skip", false)));
                var entities = Retrieve(objects,
                    PropertySpec("Folder", "name", "parent", "triggeredAlarmState"),
                    PropertySpec("Datacenter", "name", "parent", "triggeredAlarmState"),
                    PropertySpec("ComputeResource", "name", "parent", "triggeredAlarmState"),
                    PropertySpec("HostSystem", "name", "parent", "runtime.connectionState", "triggeredAlarmState"),
                    PropertySpec("VirtualMachine", "name", "parent", "runtime.powerState", "runtime.host", "snapshot", "triggeredAlarmState"))
                    .ToDictionary(entity => entity.Id);
                inventory = entities;
                return entities;
            }
            finally
            {
                Call("DestroyView", "ContainerView", view);
            }
        }

        private static XElement PropertySpec(string type, params string[] paths)
        {
            return new XElement(Vim + "propSet", new XElement(Vim + "type", type), paths.Select(path => new XElement(Vim + "pathSet", path)));
        }

        /// <summary>RetrievePropertiesEx, and ContinueRetrievePropertiesEx while the server pages the answer.</summary>
        private List<Entity> Retrieve(params XElement[] specSet)
        {
            string collector = Content().Element(Vim + "propertyCollector").Value;
            var entities = new List<Entity>();
            XElement result = Call("RetrievePropertiesEx", "PropertyCollector", collector, new XElement(Vim + "specSet", specSet), new XElement(Vim + "options")).FirstOrDefault();
            while (result != null)
            {
                entities.AddRange(result.Elements(Vim + "objects").Select(objectContent => new Entity(objectContent)));
                string token = (string)result.Element(Vim + "token");
                result = token == null ? null : Call("ContinueRetrievePropertiesEx", "PropertyCollector", collector, new XElement(Vim + "token", token)).FirstOrDefault();
            }

            return entities;
        }

        private Dictionary<string, string> AlarmNames(IEnumerable<string> alarms)
        {
            string[] distinct = alarms.Distinct().ToArray();
            if (distinct.Length == 0)
            {
                return new Dictionary<string, string>();
            }

            return Retrieve(new[] { PropertySpec("Alarm", "info.name") }.Concat(distinct.Select(alarm => new XElement(Vim + "objectSet", VimClient.Ref("obj", "Alarm", alarm)))).ToArray())
                .ToDictionary(alarm => alarm.Id, alarm => alarm.Value("info.name"));
        }

        private static IEnumerable<XElement> TriggeredAlarms(Dictionary<string, Entity> entities, string identifier)
        {
            IEnumerable<Entity> sources = identifier == null ? entities.Values : new[] { Find(entities, identifier, null) };
            return sources.SelectMany(entity => entity.Property("triggeredAlarmState")?.Elements() ?? Enumerable.Empty<XElement>())
                .GroupBy(state => (string)state.Element(Vim + "key")).Select(group => group.First());
        }

        private static IEnumerable<VMwareVirtualMachineSnapshot> Snapshots(Entity vm)
        {
            XElement info = vm.Property("snapshot");
            return info == null ? Enumerable.Empty<VMwareVirtualMachineSnapshot>() : info.Descendants(Vim + "snapshot")
                .Select(snapshot => snapshot.Parent)
                .Select(tree => new VMwareVirtualMachineSnapshot
                {
                    Identifier = (string)tree.Element(Vim + "snapshot"),
                    Name = (string)tree.Element(Vim + "name"),
                    Description = (string)tree.Element(Vim + "description"),
                    VirtualMachineIdentifier = vm.Id
                });
        }

        private static Entity Find(Dictionary<string, Entity> entities, string identifier, string type)
        {
            if (identifier == null || !entities.TryGetValue(identifier, out Entity entity) || (type != null && entity.Type != type))
            {
                throw new ArgumentException("No " + (type ?? "item") + " " + identifier, nameof(identifier));
            }

            return entity;
        }

        private static Entity Ancestor(Dictionary<string, Entity> entities, Entity entity, string type)
        {
            for (Entity parent = entity; parent != null; parent = parent.Parent != null && entities.TryGetValue(parent.Parent, out Entity next) ? next : null)
            {
                if (parent != entity && parent.Type == type)
                {
                    return parent;
                }
            }

            return null;
        }

        private static string ManagedType(VMwareItemType itemType)
        {
            switch (itemType)
            {
                case VMwareItemType.Datacenter:
                    return "Datacenter";
                case VMwareItemType.Cluster:
                    return "ClusterComputeResource";
                case VMwareItemType.Host:
                    return "HostSystem";
                case VMwareItemType.VirtualMachine:
                    return "VirtualMachine";
                default:
                    throw new ArgumentOutOfRangeException(nameof(itemType), itemType, null);
            }
        }

        private static VMwareTopology ToTopology(Dictionary<string, Entity> entities)
        {
            return new VMwareTopology
            {
                Datacenters = entities.Values.Where(entity => entity.Type == "Datacenter")
                    .Select(entity => new VMwareDatacenter { Identifier = entity.Id, Name = entity.Name }).ToList(),
                Clusters = entities.Values.Where(entity => entity.Type == "ClusterComputeResource")
                    .Select(entity => new VMwareCluster { Identifier = entity.Id, Name = entity.Name, ParentIdentifier = Ancestor(entities, entity, "Datacenter")?.Id }).ToList(),
                Hosts = entities.Values.Where(entity => entity.Type == "HostSystem").Select(entity => ToHost(entities, entity)).ToList(),
                VirtualMachines = entities.Values.Where(entity => entity.Type == "VirtualMachine").Select(ToVirtualMachine).ToList()
            };
        }

        /// <summary>A host's parent is its cluster, or its datacenter when it stands alone.</summary>
        private static VMwareHost ToHost(Dictionary<string, Entity> entities, Entity host)
        {
            Entity parent = Ancestor(entities, host, "ClusterComputeResource") ?? Ancestor(entities, host, "Datacenter");
            return new VMwareHost
            {
                Identifier = host.Id,
                Name = host.Name,
                ParentIdentifier = parent?.Id,
                State = (VMwareHostState)Enum.Parse(typeof(VMwareHostState), host.Value("runtime.connectionState"), true)
            };
        }

        private static VMwareVirtualMachine ToVirtualMachine(Entity vm)
        {
            return new VMwareVirtualMachine
            {
                Identifier = vm.Id,
                Name = vm.Name,
                ParentIdentifier = vm.Value("runtime.host"),
                State = (VMwareVirtualMachineState)Enum.Parse(typeof(VMwareVirtualMachineState), vm.Value("runtime.powerState"), true)
            };
        }

        private static VMwareSearchResult Search(VMwareTopology topology, string text)
        {
            bool Matches(string name) => name != null && name.IndexOf(text ?? string.Empty, StringComparison.OrdinalIgnoreCase) >= 0;
            return new VMwareSearchResult
            {
                Datacenters = topology.Datacenters.Where(item => Matches(item.Name)).ToList(),
                Clusters = topology.Clusters.Where(item => Matches(item.Name)).ToList(),
                Hosts = topology.Hosts.Where(item => Matches(item.Name)).ToList(),
                VirtualMachines = topology.VirtualMachines.Where(item => Matches(item.Name)).ToList()
            };
        }

        /// <summary>One managed object and the properties read for it.</summary>
        private sealed class Entity
        {
            private readonly Dictionary<string, XElement> properties;

            public Entity(XElement objectContent)
            {
                XElement obj = objectContent.Element(Vim + "obj");
                Id = obj.Value;
                Type = (string)obj.Attribute("type");
                properties = objectContent.Elements(Vim + "propSet").ToDictionary(property => (string)property.Element(Vim + "name"), property => property.Element(Vim + "val"));
            }

            public string Id { get; }

            public string Type { get; }

            public string Name => Value("name");

            public string Parent => Value("parent");

            public XElement Property(string path)
            {
                return properties.TryGetValue(path, out XElement value) ? value : null;
            }

            public string Value(string path)
            {
                return Property(path)?.Value;
            }
        }
    }
}
