using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// A physical disk and whether it reports a failure.
    /// </summary>
    [DataContract]
    public class HardDisk
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool SMARTFailure { get; set; }

        /// <summary>
        /// Key of the disk in the notification keys.
        /// </summary>
        public string GetHash()
        {
            return Id + "|" + Name;
        }
    }
}
