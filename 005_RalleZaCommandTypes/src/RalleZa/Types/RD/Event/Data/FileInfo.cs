using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.RD.Event.Data
{
    /// <summary>
    /// One file of a files-transfer event.
    /// </summary>
    [Serializable]
    [DataContract]
    public class FileInfo
    {
        public enum TransferDirection
        {
            Upload,
            Download,
        }

        [DataMember]
        public TransferDirection Direction { get; set; }

        [DataMember]
        public DateTime Start { get; set; }

        [DataMember]
        public DateTime End { get; set; }

        [DataMember]
        public bool Done { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public ulong Size { get; set; }
    }
}
