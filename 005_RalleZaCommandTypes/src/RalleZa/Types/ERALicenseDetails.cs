using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ERALicenseDetails
    {
        [DataMember]
        public string ProductName { get; set; }

        [DataMember]
        public int Seats { get; set; }

        [DataMember]
        public DateTime ExpirationDate { get; set; }
    }
}
