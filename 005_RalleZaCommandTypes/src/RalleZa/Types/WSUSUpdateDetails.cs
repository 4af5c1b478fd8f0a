using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WSUSUpdateDetails
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string KBArticle { get; set; }

        [DataMember]
        public string Classification { get; set; }

        [DataMember]
        public DateTime ReleaseDate { get; set; }

        [DataMember]
        public WSUSUpdateApprovalState ApprovalState { get; set; }

        [DataMember]
        public List<WSUSComputerGroup> ApprovedGroups { get; set; }

        [DataMember]
        public int NeededCount { get; set; }

        [DataMember]
        public int InstalledCount { get; set; }

        [DataMember]
        public int FailedCount { get; set; }
    }
}
