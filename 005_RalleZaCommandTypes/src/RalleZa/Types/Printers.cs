using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class Printers
    {
        [DataMember]
        public List<Printer> AvailablePrinters { get; set; }
    }
}
