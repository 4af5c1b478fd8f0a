using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.MFA
{
    /// <summary>
    /// What a second-step request is for: the computer asking, the program and the feature.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MFARequestParameters
    {
        [DataMember]
        public string ComputerOrDeviceIdentifier { get; set; }

        [DataMember]
        public string RequestingApplication { get; set; }

        [DataMember]
        public string RequestedFeature { get; set; }

        [DataMember]
        public string RequestingComputerOrDevice { get; set; }
    }
}
