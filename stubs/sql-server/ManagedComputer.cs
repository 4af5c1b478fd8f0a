// Stand-in for SQL Server's WMI provider as SMO reaches it (Microsoft.SqlServer.Management.Smo.Wmi),
// through which the manager lists this computer's SQL Server instances: here the instances are
// those the SQL Server stand-in (sql_server_stub.py) listening on this computer's SQL Server port,
// 127.0.0.1:1433, reports; none when nothing listens there.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using SqlServerManagement;

namespace Microsoft.SqlServer.Management.Smo.Wmi
{
    public class ManagedComputer
    {
        public ManagedComputer()
        {
            Name = Environment.MachineName;
            try
            {
                ServerInstances = new SqlServerClient("Data Source=127.0.0.1;Integrated Security=true;Connect Timeout=5")
                    .Call("GetInstances", new Dictionary<string, object>())
                    .Select(instance => new ServerInstance { Name = Convert.ToString(instance["Name"]) }).ToList();
            }
            catch (WebException)
            {
                ServerInstances = new List<ServerInstance>();
            }
        }

        public string Name { get; }

        public List<ServerInstance> ServerInstances { get; }
    }

    public class ServerInstance
    {
        public string Name { get; set; }
    }
}
