using System.Net;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class IPRestriction
    {
        [DataMember]
        public bool AppliesToDashboard { get; set; }

        [DataMember]
        public bool AppliesToWebApp { get; set; }

        [DataMember]
        public string EndIP { get; set; }

        [DataMember]
        public bool IsIPv6 { get; set; }

        [DataMember]
        public string StartIP { get; set; }

        /// <summary>
        /// Orders two addresses of the same family by their bytes: negative when the first is lower,
        /// zero when equal, positive when higher. Text that is no address throws FormatException.
        /// </summary>
        public static int CompareTo(string firstAddress, string secondAddress)
        {
            byte[] first = IPAddress.Parse(firstAddress).GetAddressBytes();
            byte[] second = IPAddress.Parse(secondAddress).GetAddressBytes();
            if (first.Length != second.Length)
            {
                return first.Length.CompareTo(second.Length);
            }
            for (int i = 0; i < first.Length; i++)
            {
                if (first[i] != second[i])
                {
                    return first[i].CompareTo(second[i]);
                }
            }
            return 0;
        }
    }
}
