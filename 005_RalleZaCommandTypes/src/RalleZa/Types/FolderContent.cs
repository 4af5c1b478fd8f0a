using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// The listing of one folder (its folders first, then its files), and whether the server may
    /// offer to delete them.
    /// </summary>
    [DataContract]
    public class FolderContent
    {
        [DataMember]
        public string FullyQualifiedPath { get; set; }

        [DataMember]
        public List<FolderItem> Items { get; set; }

        [DataMember]
        public bool IsDeleteAllowed { get; set; }
    }
}
