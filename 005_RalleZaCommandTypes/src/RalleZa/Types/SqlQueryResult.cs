using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlQueryResult
    {
        [DataMember]
        public string RequestId { get; set; }

        [DataMember]
        public string DatabaseName { get; set; }

        [DataMember]
        public List<string> Columns { get; set; }

        /// <summary>The rows' values as text in the columns' order; null for a null value.</summary>
        [DataMember]
        public List<List<string>> Rows { get; set; }

        [DataMember]
        public int RowsAffected { get; set; }

        /// <summary>The server's message when the query failed; null when it ran.</summary>
        [DataMember]
        public string Error { get; set; }
    }
}
