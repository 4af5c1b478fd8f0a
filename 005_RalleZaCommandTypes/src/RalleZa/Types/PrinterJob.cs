using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>A job in a printer's queue; Id is what the job commands name it by.</summary>
    [DataContract]
    public class PrinterJob
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Document { get; set; }

        [DataMember]
        public string Owner { get; set; }

        /// <summary>The spooler's status text of the job (e.g. "Paused", "Printing").</summary>
        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public int TotalPages { get; set; }

        [DataMember]
        public long Size { get; set; }
    }
}
