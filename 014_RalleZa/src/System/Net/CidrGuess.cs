/*
 * Offers two ways to guess a prefix length from a bare IP address string, both shared through
 * CidrGuess as lazily created single instances. The classful guess takes /8, /16 or /24 from the
 * top bits of an IPv4 address and /64 for IPv6; the classless guess treats the address as one
 * host, /32 or /128. Both return false with a prefix of 0 when the text is not an address.
 */
using System.Net;
using System.Net.Sockets;

namespace System.Net
{
    /// <summary>
    /// This class give a patch for 127.254.185.128/9. see http://en.wikipedia.org/wiki/Classful_network.
    /// </summary>
    public sealed class CidrClassFull : ICidrGuess
    {
        public bool TryGuessCidr(string ip, out byte cidr)
        {
            IPAddress ipAddr = null;

            // Interpolation turns a null ip into an empty string, so null fails the parse instead
            // of throwing.
            if (!IPAddress.TryParse($"{ip}", out ipAddr))
            {
                cidr = 0;
                return false;
            }

            if (ipAddr.AddressFamily == AddressFamily.InterNetworkV6)
            {
                cidr = 64;
                return true;
            }

            var bn = IPNetwork.ToBigInteger(ipAddr);
            bn >>= 30;

            if (bn <= 1)
            {
                cidr = 8;
                return true;
            }

            if (bn <= 2)
            {
                cidr = 16;
                return true;
            }

            if (bn <= 3)
            {
                cidr = 24;
                return true;
            }

            cidr = 0;
            return false;
        }
    }

    /// <summary>
    /// This class give a patch for 0.0.0.0 and ::.
    /// </summary>
    public sealed class CidrClassLess : ICidrGuess
    {
        public bool TryGuessCidr(string ip, out byte cidr)
        {
            IPAddress ipAddr = null;

            if (!IPAddress.TryParse($"{ip}", out ipAddr))
            {
                cidr = 0;
                return false;
            }

            if (ipAddr.AddressFamily == AddressFamily.InterNetworkV6)
            {
                cidr = 128;
                return true;
            }

            cidr = 32;
            return true;
        }
    }

    public static class CidrGuess
    {
        static private readonly Lazy<ICidrGuess> _cidr_classless = new Lazy<ICidrGuess>(() =>
        {
            return new CidrClassLess();
        });

        static private readonly Lazy<ICidrGuess> _cidr_classfull = new Lazy<ICidrGuess>(() =>
        {
            return new CidrClassFull();
        });

        /// <summary>
        /// Classfull odds calculate a cidr from the ip
        /// </summary>
        public static ICidrGuess ClassFull
        {
            get { return _cidr_classfull.Value; }
        }

        /// <summary>
        /// Classless odds assume a default cidr of /32
        /// </summary>
        public static ICidrGuess ClassLess
        {
            get { return _cidr_classless.Value; }
        }
    }
}
