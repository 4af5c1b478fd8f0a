using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// Reads the certificate each server presents on its TLS port and warns of one that has
    /// expired or expires within the warning days. The certificate is only read, not trusted. The
    /// end date each check read is kept for the agent's report.
    /// </summary>
    public sealed class SSLCertificatesChecker
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);

        private readonly ConcurrentDictionary<string, DateTime?> expirations = new ConcurrentDictionary<string, DateTime?>();

        private int warningDays;

        public SSLCertificatesChecker(int warningDays)
        {
            this.warningDays = warningDays;
        }

        /// <summary>
        /// The certificate, whether it has expired, and the days since it expired or the days left
        /// (0 for today).
        /// </summary>
        public event Action<SSLCertificate, bool, int> OnCertificateExpirationWarning;

        /// <summary>Checks the certificates on a worker; the warnings follow as events.</summary>
        public Task CheckAsync(List<SSLCertificate> certificates, int warningDays)
        {
            this.warningDays = warningDays;
            return Task.Run(() =>
            {
                foreach (SSLCertificate certificate in certificates ?? new List<SSLCertificate>())
                {
                    Check(certificate);
                }
            });
        }

        private void Check(SSLCertificate certificate)
        {
            DateTime? notAfter = ReadExpiry(certificate.ServerName, certificate.Port);
            expirations[certificate.GetHaskKey()] = notAfter;
            if (!notAfter.HasValue)
            {
                return;
            }
            int days = (int)(notAfter.Value.Date - DateTime.Now.Date).TotalDays;
            if (days < 0)
            {
                OnCertificateExpirationWarning?.Invoke(certificate, true, -days);
            }
            else if (days <= warningDays)
            {
                OnCertificateExpirationWarning?.Invoke(certificate, false, days);
            }
        }

        /// <summary>The end of the certificate's validity read at its last check; null before one or when none could be read.</summary>
        public DateTime? GetExpiration(SSLCertificate certificate)
        {
            return expirations.TryGetValue(certificate.GetHaskKey(), out DateTime? notAfter) ? notAfter : null;
        }

        /// <summary>The end of the certificate's validity, in local time; null when none could be read.</summary>
        private static DateTime? ReadExpiry(string server, int port)
        {
            if (string.IsNullOrWhiteSpace(server))
            {
                return null;
            }
            try
            {
                using (var client = new TcpClient())
                {
                    if (!client.ConnectAsync(server, port).Wait(Timeout))
                    {
                        return null;
                    }
                    X509Certificate2 presented = null;
                    using (var stream = new SslStream(client.GetStream(), false, (sender, certificate, chain, errors) =>
                    {
                        // A copy: the certificate handed to the callback is released once the callback returns (Mono).
                        presented = certificate == null ? null : new X509Certificate2(certificate);
                        return true;
                    }))
                    {
                        stream.ReadTimeout = (int)Timeout.TotalMilliseconds;
                        stream.WriteTimeout = (int)Timeout.TotalMilliseconds;
                        stream.AuthenticateAsClient(server);
                        return presented?.NotAfter;
                    }
                }
            }
            catch (Exception e) when (e is AggregateException || e is SocketException || e is System.IO.IOException || e is System.Security.Authentication.AuthenticationException)
            {
                return null;
            }
        }
    }
}
