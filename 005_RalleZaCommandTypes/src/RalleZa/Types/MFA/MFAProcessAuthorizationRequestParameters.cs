using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.MFA
{
    /// <summary>
    /// Sent with ProcessTwoStepAuthorization. No code here reads or sets a member yet.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MFAProcessAuthorizationRequestParameters
    {
    }
}
