using System;
using System.Text;

/// <summary>
/// Reads a token made by <see cref="TokenBuilder"/>: header, payload and signature, URL-safe
/// base64, joined by the builder's separator. With verify set, the signature is computed again
/// with the header's algorithm and the key and handed with the payload to the validator.
/// </summary>
public sealed class JwtDecoder : IRequestChannel
{
    private readonly IConfig serializer;

    private readonly IAlgorithmProvider validator;

    private readonly Base64Encoder urlEncoder;

    public JwtDecoder(IConfig serializer, IAlgorithmProvider validator, Base64Encoder urlEncoder)
    {
        this.serializer = serializer;
        this.validator = validator;
        this.urlEncoder = urlEncoder;
    }

    /// <summary>
    /// The payload's JSON text.
    /// </summary>
    public string Decode(string token, byte[] key, bool verify)
    {
        string separator = StringLookup.Get(-1110265926);
        string[] parts = token.Split(new string[] { separator }, StringSplitOptions.None);
        if (parts.Length != 3)
        {
            throw new ArgumentException("Token must consist of 3 delimited parts.", "token");
        }
        string payloadJson = Encoding.UTF8.GetString(urlEncoder.Decode(parts[1]));
        if (verify)
        {
            string headerJson = Encoding.UTF8.GetString(urlEncoder.Decode(parts[0]));
            System.Collections.Generic.Dictionary<string, object> header = serializer.Deserialize<System.Collections.Generic.Dictionary<string, object>>(headerJson);
            object algorithmName;
            header.TryGetValue(StringLookup.Get(-1110265982), out algorithmName);
            JwtAlgorithmBase algorithm = new ClaimsJsonSerializer().CreateAlgorithm(Convert.ToString(algorithmName));
            byte[] signature = algorithm.ComputeHash(key, Encoding.UTF8.GetBytes(parts[0] + separator + parts[1]));
            validator.WriteEntry(payloadJson, Convert.ToBase64String(urlEncoder.Decode(parts[2])), Convert.ToBase64String(signature));
        }
        return payloadJson;
    }

    public T Decode<T>(string token, byte[] key, bool verify)
    {
        return serializer.Deserialize<T>(Decode(token, key, verify));
    }

    public T Decode<T>(string token, string key, bool verify)
    {
        return Decode<T>(token, Encoding.UTF8.GetBytes(key), verify);
    }
}
