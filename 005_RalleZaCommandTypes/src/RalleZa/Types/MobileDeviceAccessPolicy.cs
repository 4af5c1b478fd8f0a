using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class MobileDeviceAccessPolicy
    {
        [DataMember]
        public List<ComputerAccessPolicy> ComputerAccessPolicy { get; set; }

        /// <summary>
        /// Identifier of the policy that applies to every device without one of its own.
        /// </summary>
        public const string DEFAULT_ACCESS_POLICY = "DEFAULT_ACCESS_POLICY";
    }
}
