using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;

namespace RalleZa.Types
{
    [DataContract]
    public class EventLogFilter
    {
        [DataMember]
        public bool AllowRepeatingNotifications { get; set; }

        [DataMember]
        public List<EventLogEntryType> EventTypes { get; set; }

        [DataMember]
        public List<string> Keywords { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public NotificationPriority NotificationPriority { get; set; }

        [DataMember]
        public List<string> SourceIdentifiers { get; set; }

        /// <summary>
        /// Identifies the filter by what it matches: name, event types, sources and keywords.
        /// </summary>
        public string UniqueHash()
        {
            string text = Name + "|" + string.Join(",", (EventTypes ?? new List<EventLogEntryType>()).Select(t => t.ToString()))
                + "|" + string.Join(",", SourceIdentifiers ?? new List<string>()) + "|" + string.Join(",", Keywords ?? new List<string>());
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", string.Empty);
            }
        }
    }
}
