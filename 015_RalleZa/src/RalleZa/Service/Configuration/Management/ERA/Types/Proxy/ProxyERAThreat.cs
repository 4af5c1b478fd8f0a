using System;

namespace RalleZa.Service.Configuration.Management.ERA.Types.Proxy
{
    /// <summary>
    /// A threat the antivirus console reports for a client: what it is, and the object it was found in.
    /// </summary>
    public class ProxyERAThreat
    {
        public Int32 Id { get; set; }

        public String Threat { get; set; }

        public String Name { get; set; }
    }
}
