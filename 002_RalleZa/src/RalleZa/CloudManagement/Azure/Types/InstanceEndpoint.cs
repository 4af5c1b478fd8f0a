/*
 * Data holder for one endpoint of a role instance, built by AzureConnection from each role
 * instance's InstanceEndpoints list, with internal setters so only this assembly assigns values.
 */
namespace RalleZa.CloudManagement.Azure.Types
{
	public class InstanceEndpoint
	{
        internal InstanceEndpoint()
        {}

        /// <summary>
        /// This constructor is internal. The controllers should not create instances.
        /// </summary>
        internal InstanceEndpoint(string name, string virtualIPAddress, int publicPort, int localPort, string protocol)
		{
			Name = name;
			VirtualIPAddress = virtualIPAddress;
			PublicPort = publicPort;
			LocalPort = localPort;
			Protocol = protocol;
		}

        public string Name { get; internal set; }

        public string VirtualIPAddress { get; internal set; }

        public int PublicPort { get; internal set; }

        public int LocalPort { get; internal set; }

        public string Protocol { get; internal set; }

        /// <summary>
        /// No trailing semicolon; VirtualMachineInstanceDetails.ToString adds one after each
        /// endpoint.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[InstanceEndpoint]: Name={0}, VirtualIPAddress={1}, PublicPort={2}, LocalPort={3}, Protocol={4}", Name, VirtualIPAddress, PublicPort, LocalPort, Protocol);
        }
	}
}
