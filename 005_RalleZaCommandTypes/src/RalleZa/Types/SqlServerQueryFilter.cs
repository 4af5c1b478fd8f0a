using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlServerQueryFilter
    {
        [DataMember]
        public List<SqlServerQueryFilterCondition> Conditions { get; set; }

        [DataMember]
        public string DatabaseName { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public int IntervalInMinutes { get; set; }

        [DataMember]
        public NotificationPriority NotificationPriority { get; set; }

        [DataMember]
        public NotificationPriority NotificationPriorityOnError { get; set; }

        [DataMember]
        public bool NotifyOnError { get; set; }

        [DataMember]
        public bool NotifyWhenAllFieldsMatch { get; set; }

        [DataMember]
        public string Query { get; set; }

        /// <summary>
        /// Names the filter in the agent's notifications: the same for the same name, database and
        /// query, whatever its conditions and priorities.
        /// </summary>
        public string UniqueHash
        {
            get
            {
                using (MD5 md5 = MD5.Create())
                {
                    byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(DisplayName + "\n" + DatabaseName + "\n" + Query));
                    return BitConverter.ToString(hash).Replace("-", string.Empty);
                }
            }
        }
    }
}
