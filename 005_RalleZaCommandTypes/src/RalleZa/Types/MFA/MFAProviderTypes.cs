using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.MFA
{
    /// <summary>
    /// The second-factor methods a user has enabled; a set, tested with HasFlag.
    /// </summary>
    [Flags]
    [DataContract]
    public enum MFAProviderTypes
    {
        [EnumMember]
        Push = 1,
        [EnumMember]
        TOTP = 2,
        [EnumMember]
        Recovery = 4,
    }
}
