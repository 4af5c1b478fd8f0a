/*
 * Static helpers that turn string keys into UTF-8 bytes and pass them to the byte-key overloads,
 * which build a new TokenBuilder for each encode and a new JwtDecoder for each decode. Every call
 * shares the same static DefaultTimeProvider, validator, algorithmFactory and urlEncoder
 * instances.
 */
using System.Collections.Generic;
using System.Text;
using JWT;

internal static partial class JwtHelper
{
    /// <summary>
    /// This field is public and writable. Builders and decoders created after it is reassigned use
    /// the new value, but validator keeps the instance it captured when the type was initialized.
    /// </summary>
    public static IConfig DefaultTimeProvider = new ConfigModel();

    /// <summary>
    /// Static initializers in one file run in textual order, so DefaultTimeProvider has already
    /// been assigned here. If this field were moved above it, null would be passed instead.
    /// </summary>
    private static readonly IAlgorithmProvider validator = new UnixTimeConverter(DefaultTimeProvider, new UtcClock());

    private static readonly ClaimsJsonSerializer algorithmFactory = new ClaimsJsonSerializer();

    private static readonly Base64Encoder urlEncoder = new Base64UrlEncoder();

    public static string EncodeWithSecretString(object payload, string key, JwtHashAlgorithm algorithm)
    {
        // When there are no extra headers, an empty dictionary is passed rather than null.
        return EncodeWithHeadersAndSecretBytes(new Dictionary<string, object>(), payload, Encoding.UTF8.GetBytes(key), algorithm);
    }

    public static string EncodeWithSecretBytes(object payload, byte[] key, JwtHashAlgorithm algorithm)
    {
        return EncodeWithHeadersAndSecretBytes(new Dictionary<string, object>(), payload, key, algorithm);
    }

    public static string EncodeWithHeadersAndSecretString(IDictionary<string, object> extraHeaders, object payload, string key, JwtHashAlgorithm algorithm)
    {
        return EncodeWithHeadersAndSecretBytes(extraHeaders, payload, Encoding.UTF8.GetBytes(key), algorithm);
    }

    public static string EncodeWithHeadersAndSecretBytes(IDictionary<string, object> extraHeaders, object payload, byte[] key, JwtHashAlgorithm algorithm)
    {
        // The JwtHashAlgorithm value is mapped through algorithmFactory.CreateAlgorithm, and a new
        // TokenBuilder is made for each call.
        return new TokenBuilder(algorithmFactory.CreateAlgorithm(algorithm), DefaultTimeProvider, urlEncoder).Sign(extraHeaders, payload, key);
    }

    public static string DecodeString(string token, string key, bool verify)
    {
        return DecodeBytes(token, Encoding.UTF8.GetBytes(key), verify);
    }

    public static string DecodeBytes(string token, byte[] key, bool verify)
    {
        return new JwtDecoder(DefaultTimeProvider, validator, urlEncoder).Decode(token, key, verify);
    }

    public static object DecodeToObject(string token, string key, bool verify)
    {
        return DecodeToObject(token, Encoding.UTF8.GetBytes(key), verify);
    }

    public static object DecodeToObject(string token, byte[] key, bool verify)
    {
        // The claims come back as a Dictionary<string, object>, typed as object.
        return new JwtDecoder(DefaultTimeProvider, validator, urlEncoder).Decode<Dictionary<string, object>>(token, key, verify);
    }

    public static void ValidateSignature(string payloadJson, string decodedCrypto, string decodedSignature)
    {
        // The three strings are passed to validator.WriteEntry unchanged.
        validator.WriteEntry(payloadJson, decodedCrypto, decodedSignature);
    }

    public static string Base64UrlEncodeBytes(byte[] input)
    {
        return urlEncoder.Encode(input);
    }

    public static byte[] Base64UrlDecodeString(string input)
    {
        return urlEncoder.Decode(input);
    }
}
