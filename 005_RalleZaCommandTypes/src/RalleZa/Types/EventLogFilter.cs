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
        /// True when the entry comes from one of the filter's sources (the log name, without regard
        /// to case), is of one of its event types (any type when it lists none) and its message
        /// holds one of its keywords (any message when it lists none, case ignored).
        /// </summary>
        public bool Matches(string logName, EventLogEntry entry)
        {
            return Matches(logName, entry.EntryType, entry.Message);
        }

        /// <summary>
        /// The test itself: the entry's log is one of the filter's sources, its type one of the
        /// filter's types and its message holds one of its keywords. (The test for a record of the
        /// event log service is the agent's EventLogFilterExtensions: Mono lacks its types, and a
        /// data contract's methods must load for the contract to be written.)
        /// </summary>
        public bool Matches(string logName, EventLogEntryType type, string message)
        {
            if (SourceIdentifiers == null || !SourceIdentifiers.Any(source => string.Equals(source, logName, StringComparison.OrdinalIgnoreCase)))
            {
                return false;
            }
            if (EventTypes != null && EventTypes.Count > 0 && !EventTypes.Contains(type))
            {
                return false;
            }
            return Keywords == null || Keywords.Count == 0
                || (message != null && Keywords.Any(keyword => message.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0));
        }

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
