using System;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;

namespace RalleZa.Types
{
    /// <summary>
    /// A process the agent watches in the users' sessions, and which of its changes raise an alert.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProcessCondition
    {
        [DataMember]
        public string ProcessName { get; set; }

        /// <summary>
        /// The folder the process must run from; checked only with IncludeProcessLocation.
        /// </summary>
        [DataMember]
        public string ProcessLocation { get; set; }

        [DataMember]
        public bool IncludeProcessLocation { get; set; }

        [DataMember]
        public bool SendNotificationWhenStarted { get; set; }

        [DataMember]
        public bool SendNotificationWhenStopped { get; set; }

        [DataMember]
        public bool SendNotificationWhenHang { get; set; }

        [DataMember]
        public bool SendNotificationWhenOverCPUPercentage { get; set; }

        [DataMember]
        public int CPUOverPercentage { get; set; }

        [DataMember]
        public int CPUOverPercentageMinutes { get; set; }

        [DataMember]
        public NotificationPriority NotificationPriority { get; set; }

        /// <summary>
        /// The condition's identity: a hex SHA-256 of everything that decides what is watched and
        /// when it alerts, so two conditions with the same hash are the same condition (the
        /// priority alone does not make a new one).
        /// </summary>
        public string GetHash()
        {
            string text = string.Join("|", new object[]
            {
                ProcessName, IncludeProcessLocation ? ProcessLocation : null, IncludeProcessLocation,
                SendNotificationWhenStarted, SendNotificationWhenStopped, SendNotificationWhenHang,
                SendNotificationWhenOverCPUPercentage, CPUOverPercentage, CPUOverPercentageMinutes
            });
            using (SHA256 sha = new SHA256CryptoServiceProvider())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
                return BitConverter.ToString(hash).Replace("-", string.Empty);
            }
        }

        /// <summary>The condition as its list shows it: the process's name.</summary>
        public override string ToString()
        {
            return ProcessName;
        }
    }
}
