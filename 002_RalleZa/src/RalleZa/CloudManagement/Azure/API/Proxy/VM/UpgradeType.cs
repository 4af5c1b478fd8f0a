/*
 * Wire enum for the UpgradeType element, Auto or Manual, serialized by member name.
 */
using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    [DataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name = "UpgradeType")]
    enum UpgradeType : int
    {
        [EnumMember]Auto,
        [EnumMember]Manual
    }
}
