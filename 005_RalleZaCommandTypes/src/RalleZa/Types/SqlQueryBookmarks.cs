using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlQueryBookmarks
    {
        [DataMember]
        public List<SqlQueryBookmark> Bookmarks { get; set; }

        [DataMember]
        public string DatabaseName { get; set; }
    }
}
