/*
 * Describes one disk of a VM: its name, the VM list entry it belongs to, its Base64-decoded label
 * and, for the OS disk only, the image it came from.
 */
namespace RalleZa.CloudManagement.Azure.Types
{
	public class VirtualMachineDisk
	{
        internal VirtualMachineDisk()
        {}

        /// <summary>
        /// This constructor is internal. The controllers should not create instance.
        /// </summary>
        internal VirtualMachineDisk(string name, VirtualMachineInstance attachedTo, string label, string sourceImage)
		{
			Name = name;
			AttachedTo = attachedTo;
			Label = label;
			SourceImage = sourceImage;
		}

        public string Name { get; internal set; }

        /// <summary>
        /// Points at the VM list entry (name, status, service, deployment), not at the full details
        /// object.
        /// </summary>
        public VirtualMachineInstance AttachedTo { get; internal set; }

        public string Label { get; internal set; }

        public string SourceImage { get; internal set; }

        public override string ToString()
        {
            // AttachedTo is rendered through its own ToString, or as nobody when it is null; the
            // label is printed under the key Location.
            return string.Format("[VirtualMachineDisk]: Name={0}, AttachedTo={1}, Location={2}, SourceImage={3};", Name, AttachedTo != null ? AttachedTo.ToString() : "nobody", Label, SourceImage);
        }
	}
}
