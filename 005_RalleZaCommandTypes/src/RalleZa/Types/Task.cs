using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// A scheduled task on a computer, as the manager lists it.
    /// </summary>
    [DataContract]
    public class Task
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Path { get; set; }
    }
}
