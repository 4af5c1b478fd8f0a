using System.Runtime.Serialization;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// A module that the module downloader installed on this computer: its name (the
    /// <see cref="RalleZa.Types.ServerModuleType"/> name) and the version it installed.
    /// </summary>
    [DataContract]
    public class InstalledServerModule
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int Version { get; set; }
    }
}
