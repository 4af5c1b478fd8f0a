using System.Security.Cryptography;
using JWT;

/// <summary>
/// HS256: the signature is the HMAC SHA-256 of the signed text under the key.
/// </summary>
public sealed class HmacSha256Algorithm : JwtAlgorithmBase
{
    public byte[] ComputeHash(byte[] key, byte[] bytesToSign)
    {
        using (HMACSHA256 hmac = new HMACSHA256(key))
        {
            return hmac.ComputeHash(bytesToSign);
        }
    }

    public string GetAlgorithmName()
    {
        return JwtHashAlgorithm.HS256.ToString();
    }
}
