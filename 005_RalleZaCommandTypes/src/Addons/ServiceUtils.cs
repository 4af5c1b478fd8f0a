using System;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.Xml;

namespace RalleZa.CommandTypes
{
    public class ServiceUtils
    {
        /// <summary>
        /// Client and add-on manager must use this same address; the pipe only accepts connections
        /// from the local machine. Mono's WCF has no working named-pipe client, so under Mono the
        /// add-on manager listens on net.tcp at 127.0.0.1 instead, on the port that the
        /// RALLEZA_ADDON_MANAGER_PORT environment variable gives (8734 when it is not set).
        /// </summary>
        public static readonly string ADDON_MANAGER_ENDPOINT = IsMono
            ? "net.tcp://127.0.0.1:" + (Environment.GetEnvironmentVariable("RALLEZA_ADDON_MANAGER_PORT") ?? "8734") + "/JalnelinAddonManager"
            : "net.pipe://localhost/JalnelinAddonManager";

        private static bool IsMono
        {
            get { return Type.GetType("Mono.Runtime") != null; }
        }

        /// <summary>
        /// Under Mono this is the TCP binding, to match ADDON_MANAGER_ENDPOINT.
        /// </summary>
        public static Binding GetNamedPipeBinding()
        {
            if (IsMono)
            {
                return GetTcpBinding();
            }

            // Both sides must build the binding here so timeouts, quotas and the no-security mode
            // match exactly.
            NetNamedPipeBinding binding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.None);
            binding.MaxBufferPoolSize = 0x7fffffffL;
            binding.MaxBufferSize = 2147483647;
            binding.MaxReceivedMessageSize = 0x7fffffffL;
            binding.OpenTimeout = TimeSpan.FromSeconds(30.0);
            binding.CloseTimeout = TimeSpan.FromSeconds(30.0);
            // One-hour receive and send timeouts let long add-on operations finish without the
            // channel faulting.
            binding.ReceiveTimeout = TimeSpan.FromHours(1.0);
            binding.SendTimeout = TimeSpan.FromHours(1.0);
            binding.ReaderQuotas = GetReaderQuotas();
            return binding;
        }

        /// <summary>
        /// The same timeouts, sizes and quotas as the named-pipe binding, over TCP with no security.
        /// </summary>
        public static Binding GetTcpBinding()
        {
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None);
            binding.MaxBufferPoolSize = 0x7fffffffL;
            binding.MaxBufferSize = 2147483647;
            binding.MaxReceivedMessageSize = 0x7fffffffL;
            binding.OpenTimeout = TimeSpan.FromSeconds(30.0);
            binding.CloseTimeout = TimeSpan.FromSeconds(30.0);
            binding.ReceiveTimeout = TimeSpan.FromHours(1.0);
            binding.SendTimeout = TimeSpan.FromHours(1.0);
            binding.ReaderQuotas = GetReaderQuotas();
            return binding;
        }

        private static XmlDictionaryReaderQuotas GetReaderQuotas()
        {
            XmlDictionaryReaderQuotas q = new XmlDictionaryReaderQuotas();
            // Every reader quota is at int.MaxValue, so large results are not rejected during
            // deserialization.
            q.MaxStringContentLength = 2147483647;
            q.MaxArrayLength = 2147483647;
            q.MaxBytesPerRead = 2147483647;
            q.MaxDepth = 2147483647;
            q.MaxNameTableCharCount = 2147483647;
            return q;
        }
    }
}
