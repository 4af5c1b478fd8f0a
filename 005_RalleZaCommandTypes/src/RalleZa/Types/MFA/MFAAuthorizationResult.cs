using System.Runtime.Serialization;

namespace RalleZa.Types.MFA
{
    /// <summary>
    /// Pending keeps the login dialog polling; the other three end it.
    /// </summary>
    [DataContract]
    public enum MFAAuthorizationResult
    {
        [EnumMember]
        Pending = 0,
        [EnumMember]
        Approved = 1,
        [EnumMember]
        Denied = 2,
        [EnumMember]
        Expired = 3,
    }
}
