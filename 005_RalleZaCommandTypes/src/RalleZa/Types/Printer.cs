using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>A printer installed on the computer.</summary>
    [DataContract]
    public class Printer
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool IsDefault { get; set; }
    }
}
