using System;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;

namespace RalleZa.Types
{
    [DataContract]
    public class InstalledApplication
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Publisher { get; set; }

        [DataMember]
        public string Version { get; set; }

        /// <summary>
        /// Key of the application for the "added/removed" notifications: name, version and
        /// publisher hashed together.
        /// </summary>
        public string GetHash()
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Name + "|" + Version + "|" + Publisher));
                return BitConverter.ToString(hash).Replace("-", string.Empty);
            }
        }
    }
}
