/*
 * Data holder for one input endpoint on a VM, built by AzureConnection from the first network
 * configuration set of a persistent role; setters are internal, so code outside this assembly can
 * only read the values.
 */
namespace RalleZa.CloudManagement.Azure.Types
{
	public class InputEndpoint
	{
        /// <summary>
        /// Public, unlike the internal parameterless constructors of the sibling types; it leaves
        /// the ports at 0 and the strings null.
        /// </summary>
        public InputEndpoint()
		{
		}

        /// <summary>
        /// This constructor is internal. The controllers should not create instances.
        /// </summary>
        internal InputEndpoint(int localPort, string name, int port, string protocol, string virtualIPAddress)
		{
			LocalPort = localPort;
			Name = name;
			Port = port;
			Protocol = protocol;
			VirtualIPAddress = virtualIPAddress;
		}

        public int LocalPort { get;internal set; }

        public string Name { get; internal set; }

        public int Port { get; internal set; }

        public string Protocol { get; internal set; }

        public string VirtualIPAddress { get; internal set; }

        public override string ToString()
        {
            return string.Format("[InputEndpoint]: LocalPort={0}, Name={1}, Port={2}, Protocol={3}, VirtualIPAddress={4};", LocalPort, Name, Port, Protocol, VirtualIPAddress);
        }
	}
}
