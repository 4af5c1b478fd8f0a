using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// Summary of a subscription; when its machines cannot be listed, IsError is set with the reason.
    /// </summary>
    [DataContract]
    public class AzureSubscriptionOverview
    {
        [DataMember]
        public string SubscriptionId { get; set; }

        [DataMember]
        public bool IsError { get; set; }

        [DataMember]
        public string ErrorDescription { get; set; }

        [DataMember]
        public int? VirtualMachines { get; set; }
    }
}
