using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.MFA
{
    /// <summary>
    /// Which request's approval is asked about.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MFAAuthorizationCheckParameters
    {
        [DataMember]
        public string RequestIdentifier { get; set; }
    }
}
