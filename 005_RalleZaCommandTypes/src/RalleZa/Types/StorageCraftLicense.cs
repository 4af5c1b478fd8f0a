using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class StorageCraftLicense
    {
        [DataMember]
        public string ProductName { get; set; }

        [DataMember]
        public string Edition { get; set; }

        [DataMember]
        public bool IsActivated { get; set; }

        [DataMember]
        public DateTime? ExpirationDate { get; set; }
    }
}
