using System;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;

namespace RalleZa.Types
{
    [DataContract]
    public class CounterCondition
    {
        [DataMember]
        public ValueComparator Comparator { get; set; }

        [DataMember]
        public Counter Counter { get; set; }

        [DataMember]
        public int Minutes { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public NotificationPriority NotificationPriority { get; set; }

        [DataMember]
        public float Value { get; set; }

        /// <summary>
        /// Identifies the condition: the counter, the comparison, the value and the duration.
        /// </summary>
        public string GetHash()
        {
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(Counter?.CategoryName + "|" + Counter?.InstanceName + "|" + Counter?.Name + "|" + Comparator?.Id + "|" + Value + "|" + Minutes))).Replace("-", string.Empty);
            }
        }

        /// <summary>The condition as its alert names it: its name, or without one its counter, comparison and value.</summary>
        public override string ToString()
        {
            return string.IsNullOrEmpty(Name) ? Counter?.Name + " " + Comparator + " " + Value : Name;
        }
    }
}
