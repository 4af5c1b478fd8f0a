using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// One optional module as the server offers it: the module's number, the version it offers and
    /// where the module's package is downloaded from.
    /// </summary>
    [DataContract]
    public class ServerModuleInfo
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int Version { get; set; }

        [DataMember]
        public string DownloadUrl { get; set; }
    }
}
