using System;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;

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
        public bool DiagnosticLogging { get; set; }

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
        public bool LostMode { get; set; }

        [DataMember]
        public bool Maintenance { get; set; }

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
        public string SerialNumber { get; set; }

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

        /// <summary>
        /// Uptime as days and a clock time, e.g. "3d 04:05:06".
        /// </summary>
        public static string GetUpTimeString(int seconds)
        {
            TimeSpan upTime = TimeSpan.FromSeconds(Math.Max(0, seconds));
            return string.Format("{0}d {1:00}:{2:00}:{3:00}", upTime.Days, upTime.Hours, upTime.Minutes, upTime.Seconds);
        }

        /// <summary>
        /// A hash of everything the server is told about the computer except the values that change
        /// on their own (uptime), so two reads of an unchanged computer give the same code.
        /// </summary>
        public string GetUniqueCode()
        {
            StringBuilder text = new StringBuilder();
            foreach (object value in new object[]
            {
                Identifier, Name, Description, Group, IPAddress, CPU, Memory, ClientVersion, ComputerID, ComputerType,
                SubType, SerialNumber, Features, ServerFeatures, Users, ManagementType, OwnershipName, EnrollmentStatus,
                EnrollmentType, SystemFieldsHash, GroupPolicySerialNumber, WoWPort, IsReadOnly, LostMode, Maintenance,
                DiagnosticLogging, DiagnosticLoggingExpirationTime.Ticks, NotifyIPChange, NotifyWhenOffline, BootTime.Ticks,
                OrganizationStructure?.OrganizationId, OrganizationStructure?.SiteId, OrganizationStructure?.GroupId
            })
            {
                text.Append(value).Append('\u001f');
            }
            using (SHA1 sha = SHA1.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(text.ToString())));
            }
        }

        /// <summary>
        /// True when the computer no longer matches a code that GetUniqueCode gave earlier.
        /// </summary>
        public bool HasChanged(string uniqueCode)
        {
            return !string.Equals(GetUniqueCode(), uniqueCode, StringComparison.Ordinal);
        }
    }
}
