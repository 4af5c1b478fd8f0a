using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class CounterConditions
    {
        [DataMember]
        public List<CounterCondition> Conditions { get; set; }

        /// <summary>
        /// The list as the XML file the manager exports.
        /// </summary>
        public static string ToXml(CounterConditions list) => DataContractXml<CounterConditions>.Write(list);

        /// <summary>
        /// Reads a file that ToXml wrote; malformed XML throws.
        /// </summary>
        public static CounterConditions FromXml(string xml) => DataContractXml<CounterConditions>.Read(xml);
    }
}
