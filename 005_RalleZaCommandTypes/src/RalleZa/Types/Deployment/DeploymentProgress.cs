using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.Deployment
{
    [DataContract]
    public class DeploymentProgress
    {
        [DataMember]
        public DeploymentStatus Status { get; set; }

        /// <summary>What the last step did or why it failed.</summary>
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public DateTime LastUpdate { get; set; }
    }
}
