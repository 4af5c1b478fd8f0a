using System;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;

namespace RalleZa.Types
{
    [DataContract]
    public class FileWatch
    {
        [DataMember]
        public bool AccessDateChanged { get; set; }

        [DataMember]
        public NotificationPriority AccessDateChangedPriority { get; set; }

        [DataMember]
        public bool AttributesChanged { get; set; }

        [DataMember]
        public NotificationPriority AttributesChangedPriority { get; set; }

        [DataMember]
        public bool Created { get; set; }

        [DataMember]
        public NotificationPriority CreatedPriority { get; set; }

        [DataMember]
        public bool Deleted { get; set; }

        [DataMember]
        public NotificationPriority DeletedPriority { get; set; }

        [DataMember]
        public bool NameChanged { get; set; }

        [DataMember]
        public NotificationPriority NameChangedPriority { get; set; }

        [DataMember]
        public string Path { get; set; }

        [DataMember]
        public bool SecurityChanged { get; set; }

        [DataMember]
        public NotificationPriority SecurityChangedPriority { get; set; }

        [DataMember]
        public bool SizeChanged { get; set; }

        [DataMember]
        public NotificationPriority SizeChangedPriority { get; set; }

        [DataMember]
        public bool WriteDateChanged { get; set; }

        [DataMember]
        public NotificationPriority WriteDateChangedPriority { get; set; }

        /// <summary>
        /// Identifies the watched path, without regard to case.
        /// </summary>
        public string GetPathHash()
        {
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes((Path ?? string.Empty).ToLowerInvariant()))).Replace("-", string.Empty);
            }
        }
    }
}
