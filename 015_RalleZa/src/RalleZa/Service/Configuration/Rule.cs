using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// A monitoring rule: it holds while every one of its counter conditions holds, and the agent
    /// raises a notification once it has held for Minutes.
    /// </summary>
    [DataContract]
    public class Rule
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool Active { get; set; }

        [DataMember]
        public int Minutes { get; set; }

        [DataMember]
        public bool SendNotification { get; set; }

        [DataMember]
        public NotificationPriority NotificationPriority { get; set; }

        /// <summary>The counter, the comparison and the value of each condition.</summary>
        [DataMember]
        public List<CounterCondition> Conditions { get; set; } = new List<CounterCondition>();

        /// <summary>
        /// True when the rule has conditions and each compares true with the counter's current
        /// value. A counter that cannot be read (a negative value) fails its condition.
        /// </summary>
        public bool IsTrue(IRuleChecker checker)
        {
            return Conditions != null && Conditions.Count > 0 && Conditions.All(c => Holds(c, checker.GetPerformanceCounterValue(c.Counter)));
        }

        private static bool Holds(CounterCondition condition, float value)
        {
            if (value < 0)
            {
                return false;
            }
            if (condition.Comparator == ValueComparator.GREATER_THAN)
            {
                return value > condition.Value;
            }
            if (condition.Comparator == ValueComparator.LESS_THAN)
            {
                return value < condition.Value;
            }
            return condition.Comparator == ValueComparator.EQUALS && value == condition.Value;
        }

        /// <summary>
        /// Identifies the rule: its name, its duration and its conditions.
        /// </summary>
        public string GetHash()
        {
            string text = Name + "|" + Minutes + "|" + string.Join("|", (Conditions ?? new List<CounterCondition>()).Select(c => c.GetHash()));
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", string.Empty);
            }
        }
    }
}
