using System;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.Xml;

namespace RalleZa.CommandTypes.Addons
{
    public class ServiceUtils
    {
        /// <summary>
        /// Client and add-on manager must use this same address; the pipe only accepts connections
        /// from the local machine.
        /// </summary>
        public const string ENDPOINT = "net.pipe://localhost/JalnelinAddonManager";

        public static Binding GetBinding()
        {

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

            XmlDictionaryReaderQuotas q = new XmlDictionaryReaderQuotas();
            // Every reader quota is at int.MaxValue, so large results are not rejected during
            // deserialization.
            q.MaxStringContentLength = 2147483647;
            q.MaxArrayLength = 2147483647;
            q.MaxBytesPerRead = 2147483647;
            q.MaxDepth = 2147483647;
            q.MaxNameTableCharCount = 2147483647;

            binding.ReaderQuotas = q;
            return binding;
        }
    }
}
