using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.MFA
{
    /// <summary>
    /// The server's answer to RequestTwoStepAuthentication2: the request's identifier, the methods
    /// the user may approve it with, and whether the user still has only the older passcode method.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MFARequest
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public MFAProviderTypes EnabledProviderTypes { get; set; }

        [DataMember]
        public bool IsLegacyProvider { get; set; }
    }
}
