using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace RalleZa.Types.RD.Event.Data
{
    [Serializable]
    [DataContract]
    public class FilesTransfer : IReportEventData
    {
        [DataMember]
        public TimeSpan Duration { get; set; }

        [DataMember]
        public List<FileInfo> Files { get; set; }
    }
}
