/*
 * Wire enum for subscription state, read and written as the text Active or Disabled in the Azure
 * namespace.
 */
using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy
{
    [DataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name = "SubscriptionStatus")]
    enum SubscriptionStatus : int
    {
        [EnumMember]Active,
        [EnumMember]Disabled
    }
}
