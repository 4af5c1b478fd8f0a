using System;
using System.Security.Cryptography;
using JWT;

/// <summary>
/// Creates the signing algorithm for a <see cref="JwtHashAlgorithm"/>: HS256, HS384 and HS512 sign
/// with a shared key; RS256 needs a key pair, which the token code never holds, so it is refused.
/// </summary>
internal sealed class ClaimsJsonSerializer
{
    public JwtAlgorithmBase CreateAlgorithm(JwtHashAlgorithm algorithm)
    {
        switch (algorithm)
        {
            case JwtHashAlgorithm.HS256:
                return new HmacSha256Algorithm();
            case JwtHashAlgorithm.HS384:
            case JwtHashAlgorithm.HS512:
                return new HmacAlgorithm(algorithm);
            default:
                throw new NotSupportedException("The algorithm " + algorithm + " is not supported.");
        }
    }

    /// <summary>
    /// Takes the header's algorithm name, as the algorithms give it.
    /// </summary>
    public JwtAlgorithmBase CreateAlgorithm(string name)
    {
        JwtHashAlgorithm algorithm;
        if (!Enum.TryParse(name, out algorithm))
        {
            throw new NotSupportedException("The algorithm " + name + " is not supported.");
        }
        return CreateAlgorithm(algorithm);
    }

    private sealed class HmacAlgorithm : JwtAlgorithmBase
    {
        private readonly JwtHashAlgorithm algorithm;

        public HmacAlgorithm(JwtHashAlgorithm algorithm)
        {
            this.algorithm = algorithm;
        }

        public byte[] ComputeHash(byte[] key, byte[] bytesToSign)
        {
            using (HMAC hmac = algorithm == JwtHashAlgorithm.HS384 ? (HMAC)new HMACSHA384(key) : new HMACSHA512(key))
            {
                return hmac.ComputeHash(bytesToSign);
            }
        }

        public string GetAlgorithmName()
        {
            return algorithm.ToString();
        }
    }
}
