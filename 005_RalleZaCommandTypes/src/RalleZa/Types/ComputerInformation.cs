using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ComputerInformation
    {
        [DataMember]
        public DateTime BootTime { get; set; }

        [DataMember]
        public string CPU { get; set; }

        [DataMember]
        public string ClientVersion { get; set; }

        [DataMember]
        public string ComputerID { get; set; }

        [DataMember]
        public string ComputerType { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string DiagnosticLogging { get; set; }

        [DataMember]
        public DateTime DiagnosticLoggingExpirationTime { get; set; }

        [DataMember]
        public string EnrollmentStatus { get; set; }

        [DataMember]
        public string EnrollmentType { get; set; }

        [DataMember]
        public string Features { get; set; }

        [DataMember]
        public string Group { get; set; }

        [DataMember]
        public int GroupPolicySerialNumber { get; set; }

        [DataMember]
        public string IPAddress { get; set; }

        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public bool IsReadOnly { get; set; }

        [DataMember]
        public string LostMode { get; set; }

        [DataMember]
        public string Maintenance { get; set; }

        [DataMember]
        public string ManagementType { get; set; }

        [DataMember]
        public string Memory { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool NotifyIPChange { get; set; }

        [DataMember]
        public bool NotifyWhenOffline { get; set; }

        [DataMember]
        public OrganizationStructure OrganizationStructure { get; set; }

        [DataMember]
        public string OwnershipName { get; set; }

        [DataMember]
        public int SerialNumber { get; set; }

        [DataMember]
        public string ServerFeatures { get; set; }

        [DataMember]
        public string SubType { get; set; }

        [DataMember]
        public string SystemFieldsHash { get; set; }

        [DataMember]
        public string UpTime { get; set; }

        [DataMember]
        public int UpTimeSeconds { get; set; }

        [DataMember]
        public string Users { get; set; }

        [DataMember]
        public int WoWPort { get; set; }
    }
}
