using System;
using System.Security.Cryptography.X509Certificates;

namespace RalleZa.CloudManagement.Azure
{
    /// <summary>
    /// One subscription of the management service: its name, id and the management certificate
    /// that authenticates every request.
    /// </summary>
    public class AzureSettings
    {
        public string Name { get; set; }

        public string SubscriptionID { get; set; }

        public X509Certificate2 ClientCertificate { get; set; }

        /// <summary>
        /// Address of the management service; null means the public one. Points the connection at
        /// another host, such as a stand-in on this machine.
        /// </summary>
        public string ServiceUrl { get; set; }

        /// <summary>
        /// Loads the certificate from PFX bytes. The key is kept exportable so that
        /// GetClientCertificateBytes can write it back.
        /// </summary>
        public void SetClientCertificateFromBytes(byte[] certificate, string password)
        {
            ClientCertificate = new X509Certificate2(certificate, password, X509KeyStorageFlags.Exportable);
        }

        /// <summary>
        /// Exports the certificate with its private key as PFX bytes; a certificate without a
        /// private key cannot authenticate and is refused.
        /// </summary>
        public byte[] GetClientCertificateBytes(string password)
        {
            if (ClientCertificate == null || !ClientCertificate.HasPrivateKey)
                throw new InvalidOperationException("The management certificate does not contain a private key.");

            return ClientCertificate.Export(X509ContentType.Pfx, password);
        }
    }
}
