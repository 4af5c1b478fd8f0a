using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// Summary of one region; when it cannot be read, IsError is set with the reason.
    /// </summary>
    [DataContract]
    public class AmazonOverview
    {
        [DataMember]
        public string Region { get; set; }

        [DataMember]
        public bool IsError { get; set; }

        [DataMember]
        public string ErrorDescription { get; set; }

        [DataMember]
        public int? VirtualMachines { get; set; }

        [DataMember]
        public int? Alarms { get; set; }
    }
}
