using System.Runtime.Serialization;

namespace RalleZa.Types.Addons.Bitdefender
{
    /// <summary>
    /// Asks the server for the download link of the two Bitdefender packages; the proxy is passed
    /// on already encrypted by the caller.
    /// </summary>
    [DataContract]
    public class BitdefenderPackageRequest
    {
        [DataMember]
        public string RmmPackage { get; set; }

        [DataMember]
        public string EndpointPackage { get; set; }

        [DataMember]
        public string Proxy { get; set; }

        public static BitdefenderPackageRequest Create(string rmmPackage, string endpointPackage, string proxy)
        {
            return new BitdefenderPackageRequest { RmmPackage = rmmPackage, EndpointPackage = endpointPackage, Proxy = proxy };
        }
    }
}
