using System.Runtime.Serialization;

namespace RalleZa.Types.Addons.OSPatch.WindowsUpdates
{
    [DataContract]
    public enum AvailableUpdateStatus
    {
        [EnumMember]
        Available,
        [EnumMember]
        Pending,
        [EnumMember]
        RebootPending,
        [EnumMember]
        Installed
    }
}
