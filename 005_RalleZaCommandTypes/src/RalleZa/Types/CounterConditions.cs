using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace RalleZa.Types
{
    [DataContract]
    public class CounterConditions
    {
        [DataMember]
        public List<CounterCondition> Conditions { get; set; }

        private static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(CounterConditions));

        /// <summary>
        /// The list as the XML file the manager exports.
        /// </summary>
        public static string ToXml(CounterConditions list)
        {
            StringBuilder xml = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { Indent = true }))
            {
                Serializer.WriteObject(writer, list);
            }
            return xml.ToString();
        }

        /// <summary>
        /// Reads a file that ToXml wrote; malformed XML throws.
        /// </summary>
        public static CounterConditions FromXml(string xml)
        {
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                return (CounterConditions)Serializer.ReadObject(reader);
            }
        }
    }
}
