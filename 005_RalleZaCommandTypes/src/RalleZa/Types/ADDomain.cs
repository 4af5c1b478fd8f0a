using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>A domain of the forest and its functional level (mode).</summary>
    [DataContract]
    public class ADDomain
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Mode { get; set; }
    }
}
