using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// A list of rules, as the manager exports it to a file and imports it again.
    /// </summary>
    [DataContract]
    public class Rules
    {
        [DataMember]
        public List<Rule> RuleList { get; set; } = new List<Rule>();

        private static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(Rules));

        public static string ToXml(Rules rules)
        {
            StringBuilder xml = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { Indent = true }))
            {
                Serializer.WriteObject(writer, rules);
            }
            return xml.ToString();
        }

        /// <summary>
        /// Reads a file that ToXml wrote; malformed XML throws.
        /// </summary>
        public static Rules FromXml(string xml)
        {
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                return (Rules)Serializer.ReadObject(reader);
            }
        }
    }
}
