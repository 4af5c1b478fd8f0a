using System;

namespace RalleZa.Service.Configuration.Management.ERA.Types.Proxy
{
    /// <summary>
    /// A client of the antivirus console as a threat check hands it on.
    /// </summary>
    public class ProxyERAClient
    {
        public Int32 Id { get; set; }

        public String Name { get; set; }

        public String ProductName { get; set; }
    }
}
