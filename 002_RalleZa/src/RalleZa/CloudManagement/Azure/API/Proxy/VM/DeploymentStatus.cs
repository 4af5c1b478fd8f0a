/*
 * Wire enum for a deployment's Status element, sent as member text such as RunningTransitioning; a
 * text that matches no member fails deserialization.
 */
using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    [DataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name = "Status")]
    enum DeploymentStatus : int
    {
        [EnumMember]Running,
        [EnumMember]Suspended,
        [EnumMember]RunningTransitioning,
        [EnumMember]SuspendedTransitioning,
        [EnumMember]Starting,
        [EnumMember]Suspending,
        [EnumMember]Deploying,
        [EnumMember]Deleting
    }
}
