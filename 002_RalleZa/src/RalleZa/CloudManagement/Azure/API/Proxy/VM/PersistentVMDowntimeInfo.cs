using System;
using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Virtual machine activities info
    /// </summary>
    [DataContract(Name = "PersistentVMDowntimeInfo", Namespace = Namespaces.WINDOWS_AZURE)]
    internal class PersistentVMDowntimeInfo
    {
        /// <summary>
        /// Downtime start
        /// </summary>
        [DataMember(Name = "StartTime", Order = 0)]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Downtime end
        /// </summary>
        [DataMember(Name = "EndTime", Order = 1)]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Status of the downtime activity
        /// </summary>
        [DataMember(Name = "Status", Order = 2)]
        public VMUpdateStatus UpdateStatus { get; set; }
    }
}
