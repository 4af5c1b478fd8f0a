/*
 * Wire enum for a VM update's Status element: five states from Scheduled through Completed, valued
 * 0 to 4, each read and written by its full member name.
 */
using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    [DataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name = "Status")]
    enum VMUpdateStatus
    {
        [EnumMember]PersistentVMUpdateScheduled,
        [EnumMember]PersistentVMUpdateRunning,
        [EnumMember]PersistentVMUpdateCancelled,
        [EnumMember]PersistentVMUpdateStopped,
        [EnumMember]PersistentVMUpdateCompleted
    }
}
