using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class InstalledService
    {
        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
