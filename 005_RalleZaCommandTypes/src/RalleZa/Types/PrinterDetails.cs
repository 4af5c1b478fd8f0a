using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>A printer with the jobs in its queue.</summary>
    [DataContract]
    public class PrinterDetails
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool IsDefault { get; set; }

        [DataMember]
        public List<PrinterJob> Jobs { get; set; }
    }
}
