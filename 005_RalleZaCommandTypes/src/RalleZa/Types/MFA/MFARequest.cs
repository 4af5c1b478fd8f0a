using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.MFA
{
    /// <summary>
    /// The server's answer to RequestTwoStepAuthentication2. No code here reads or sets a member yet.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MFARequest
    {
    }
}
