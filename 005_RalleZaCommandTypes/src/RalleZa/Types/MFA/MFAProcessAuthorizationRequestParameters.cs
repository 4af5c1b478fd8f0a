using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.MFA
{
    /// <summary>
    /// A code entered for a request, and the method it was entered for.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MFAProcessAuthorizationRequestParameters
    {
        [DataMember]
        public string RequestIdentifier { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public MFAProviderTypes ProviderType { get; set; }
    }
}
