using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlServerQueryFilters
    {
        [DataMember]
        public List<SqlServerQueryFilter> Items { get; set; }

        /// <summary>
        /// The list as the XML file the manager exports.
        /// </summary>
        public static string ToXml(SqlServerQueryFilters list) => DataContractXml<SqlServerQueryFilters>.Write(list);

        /// <summary>
        /// Reads a file that ToXml wrote; malformed XML throws.
        /// </summary>
        public static SqlServerQueryFilters FromXml(string xml) => DataContractXml<SqlServerQueryFilters>.Read(xml);
    }
}
