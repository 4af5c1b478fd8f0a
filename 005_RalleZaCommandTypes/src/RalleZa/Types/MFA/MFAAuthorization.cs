using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.MFA
{
    /// <summary>
    /// The server's answer to a second-factor check or code.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MFAAuthorization
    {
        [DataMember]
        public MFAAuthorizationResult AuthorizationResult { get; set; }

        /// <summary>
        /// True when a backup code was used up and the server issued a new set.
        /// </summary>
        [DataMember]
        public bool RecoveryCodesRegenerated { get; set; }
    }
}
