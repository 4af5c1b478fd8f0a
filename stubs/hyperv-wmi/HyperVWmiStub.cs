// Stand-in for the Hyper-V WMI namespace (root\virtualization\v2) of a Windows computer, which
// 015_RalleZa's Management.VM.HyperVManager reads and commands through IWmiNamespace; WMI does not
// exist under Mono. It holds the Msvm_ComputerSystem instances (the hosting computer and its
// virtual machines) and the replication service that a test gives it, and carries out the two
// methods the manager calls: RequestStateChange on a machine and RequestReplicationStateChange on
// the replication service, changing the machine's EnabledState / ReplicationState. A change the
// machine's state does not allow answers 32775 (invalid state), as Hyper-V does. Compiled into
// 015: a program that finds hyperv-wmi.json beside 015 takes the machines listed there as this
// computer's Hyper-V (HyperVManager's Local).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using RalleZa.Service.Configuration.Management.VM;

namespace HyperVWmi
{
    public sealed class HyperVWmiStub : IWmiNamespace
    {
        private const uint InvalidState = 32775;
        private static readonly Lazy<HyperVWmiStub> local = new Lazy<HyperVWmiStub>(FromFile);
        private readonly Dictionary<string, List<Dictionary<string, object>>> classes = new Dictionary<string, List<Dictionary<string, object>>>();

        public HyperVWmiStub(string hostName)
        {
            Add("Msvm_ComputerSystem", hostName, new Dictionary<string, object>
            {
                { "Caption", "Hosting Computer System" }, { "ElementName", hostName }, { "Description", "Microsoft Hosting Computer System" },
                { "EnabledState", 2 }, { "HealthState", 5 }
            });
            Add("Msvm_ReplicationService", "vmms", new Dictionary<string, object>());
        }

        /// <summary>
        /// The stand-in of hyperv-wmi.json beside the program, one for the process: {"Host": NAME,
        /// "Machines": [{"Name", "ElementName", "EnabledState", "HealthState", "ReplicationHealth",
        /// "ReplicationState"}]}; null when there is no such file.
        /// </summary>
        public static HyperVWmiStub Local => local.Value;

        private static HyperVWmiStub FromFile()
        {
            string path = Path.Combine(Path.GetDirectoryName(typeof(HyperVWmiStub).Assembly.Location), "hyperv-wmi.json");
            if (!File.Exists(path))
            {
                return null;
            }

            JObject data = JObject.Parse(File.ReadAllText(path));
            var stub = new HyperVWmiStub((string)data["Host"]);
            foreach (JToken machine in data["Machines"] ?? new JArray())
            {
                stub.AddMachine((string)machine["Name"], (string)machine["ElementName"], (int)machine["EnabledState"], (int?)machine["HealthState"] ?? 5,
                    (int?)machine["ReplicationHealth"] ?? 0, (int?)machine["ReplicationState"] ?? 0);
            }

            return stub;
        }

        /// <summary>Adds a virtual machine with the given EnabledState, HealthState and replication values.</summary>
        public Dictionary<string, object> AddMachine(string name, string elementName, int enabledState, int healthState = 5, int replicationHealth = 0, int replicationState = 0)
        {
            return Add("Msvm_ComputerSystem", name, new Dictionary<string, object>
            {
                { "Caption", "Virtual Machine" }, { "ElementName", elementName }, { "Description", "Microsoft Virtual Machine" },
                { "EnabledState", enabledState }, { "HealthState", healthState },
                { "ReplicationHealth", replicationHealth }, { "ReplicationState", replicationState }
            });
        }

        public List<Dictionary<string, object>> GetInstances(string className)
        {
            return classes.TryGetValue(className, out var instances)
                ? instances.Select(instance => new Dictionary<string, object>(instance)).ToList()
                : new List<Dictionary<string, object>>();
        }

        public uint InvokeMethod(string path, string methodName, IDictionary<string, object> parameters)
        {
            Dictionary<string, object> instance = Find(path);
            switch (methodName)
            {
                case "RequestStateChange":
                    return ChangeState(instance, Convert.ToInt32(parameters["RequestedState"]));
                case "RequestReplicationStateChange":
                    Dictionary<string, object> machine = Find((string)parameters["ComputerSystem"]);
                    if (Convert.ToInt32(machine["ReplicationState"]) == 0)
                    {
                        return InvalidState;
                    }

                    machine["ReplicationState"] = Convert.ToInt32(parameters["RequestedState"]);
                    return 0;
                default:
                    throw new InvalidOperationException("Method " + methodName + " not found");
            }
        }

        /// <summary>Running: off, shut down, save, pause, reset; off or saved: start; paused: start, off.</summary>
        private static uint ChangeState(Dictionary<string, object> machine, int requested)
        {
            int current = Convert.ToInt32(machine["EnabledState"]);
            bool allowed = current == 2 ? new[] { 3, 4, 6, 9, 11 }.Contains(requested)
                : current == 9 ? requested == 2 || requested == 3
                : requested == 2;
            if (!allowed)
            {
                return InvalidState;
            }

            machine["EnabledState"] = requested == 4 ? 3 : requested == 11 ? 2 : requested;
            return 0;
        }

        private Dictionary<string, object> Add(string className, string name, Dictionary<string, object> instance)
        {
            instance["Name"] = name;
            instance["__PATH"] = @"\\.\root\virtualization\v2:" + className + ".Name=\"" + name + "\"";
            if (!classes.ContainsKey(className))
            {
                classes[className] = new List<Dictionary<string, object>>();
            }

            classes[className].Add(instance);
            return instance;
        }

        private Dictionary<string, object> Find(string path)
        {
            return classes.Values.SelectMany(instances => instances).FirstOrDefault(instance => (string)instance["__PATH"] == path)
                ?? throw new InvalidOperationException("Not found: " + path);
        }
    }
}
