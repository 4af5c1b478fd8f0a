using System;
using System.Collections.Generic;
using System.Linq;

namespace RalleZa.CloudManagement.Azure.Types
{
    /// <summary>
    /// VirtualMachineInstances  - Virtual machine info object
    /// </summary>
    public class VirtualMachineInstances
    {
        /// <summary>
        /// VirtualMachineInstances constructor
        /// </summary>
        internal VirtualMachineInstances()
        {
        }

        /// <summary>
        /// List of virtual machines
        /// </summary>
        /// <param name="instances"></param>
        internal VirtualMachineInstances(List<VirtualMachineInstance> instances)
        {
            // A null list becomes an empty list, so Instances.Count in ToString does not throw for
            // objects built here.
            Instances = instances ?? new List<VirtualMachineInstance>();
        }

        /// <summary>
        /// Virtual machine collection
        /// </summary>
        public List<VirtualMachineInstance> Instances { get; internal set; }

        /// <summary>
        /// String representation of an object instance
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Each entry already ends with ";" and another is appended, so two machines print as
            // "[VirtualMachine]: Instances=[VirtualMachineInstance]: Name=a,
            // Status=x;;[VirtualMachineInstance]: Name=b, Status=y;;". An empty list prints
            // "-empty-".
            return  String.Format("[VirtualMachine]: Instances={0}",
                Instances.Count > 0 ? Instances.Aggregate("", (current, item) => current + item + ";") : "-empty-");
        }
    }
}
