/*
 * Gives token classes a way to sign a claim dictionary (ToSerialized), a way to decode a token
 * back into claims (FromSerialized), and Unix-seconds conversions. Decoding is assembled from
 * virtual factory methods, so a subclass can replace the serializer, time provider, validator,
 * encoder or the whole decoder. Signing uses none of these factories.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RalleZa.Types;
using RalleZa.Types.Exceptions;

public abstract class TokenBase
{
    protected TokenBase()
    {
    }

    /// <summary>
    /// Builds and signs a token from the claims with HMAC SHA-256 and URL-safe base64. A null
    /// dictionary or a blank key throws ArgumentNullException.
    /// </summary>
    protected string ToSerialized(IDictionary<string, object> json, string key)
    {
        if (null == json)
        {
            throw new ArgumentNullException("json", "parameter cannot be null");
        }

        if (string.IsNullOrWhiteSpace(key))
        {
            throw new ArgumentNullException("key", "key cannot be empty");
        }

        // These parts are fixed here, so overriding the factory methods below does not change how
        // tokens are signed.
        JwtAlgorithmBase algorithm = new HmacSha256Algorithm();
        IConfig serializer = new ConfigModel();
        Base64Encoder urlEncoder = new Base64UrlEncoder();
        IRequestHandler encoder = new TokenBuilder(algorithm, serializer, urlEncoder);
        return encoder.Sign(json, key);
    }

    protected virtual IConfig CreateSerializer()
    {
        return new ConfigModel();
    }

    protected virtual ResponseBuffer CreateTimeProvider()
    {
        return new UtcClock();
    }

    /// <summary>
    /// Each call builds a fresh serializer and time provider through the virtual factories.
    /// </summary>
    protected virtual IAlgorithmProvider GetValidator()
    {
        return new UnixTimeConverter(this.CreateSerializer(), this.CreateTimeProvider());
    }

    protected virtual Base64Encoder CreateBase64Encoder()
    {
        return new Base64UrlEncoder();
    }

    protected virtual IRequestChannel GetDecoder()
    {
        // GetValidator calls CreateSerializer again, so the decoder and the validator get separate
        // serializer instances unless an override returns a shared one.
        IConfig serializer = this.CreateSerializer();
        IAlgorithmProvider validator = this.GetValidator();
        Base64Encoder urlEncoder = this.CreateBase64Encoder();
        return new JwtDecoder(serializer, validator, urlEncoder);
    }

    protected IDictionary<string, object> FromSerialized(string token, string key)
    {
        if (string.IsNullOrWhiteSpace(token))
        {
            throw new ArgumentNullException("token", "parameter cannot be null");
        }

        byte[] decodeKey;

        // A blank key gives a null decode key and also turns verification off when decoding.
        bool hasKey = !string.IsNullOrWhiteSpace(key);
        try
        {
            decodeKey = hasKey ? Encoding.UTF8.GetBytes(key) : null;
        }
        catch (Exception upsieDaisy)
        {
            throw new Exception("Unable to get decode key", upsieDaisy);
        }

        IRequestChannel decoder = this.GetDecoder();

        IDictionary<string, object> dicToken;
        // The decoder's failures are mapped to UnauthorizedException: ExpiredException gives
        // TokenExpired, AgentException gives SignatureVerification, and any other exception gives
        // IncorrectJwt with the original kept as the inner exception.
        try
        {
            dicToken = decoder.Decode<IDictionary<string, object>>(token, decodeKey, hasKey);
        }
        catch (ExpiredException texception)
        {
            // bubbles up the inner process's exception
            throw new UnauthorizedException(texception.Message, JWTErrorCodes.TokenExpired);
        }
        catch (AgentException ise)
        {
            // bubbles up the inner process's exception
            throw new UnauthorizedException(ise.Message, JWTErrorCodes.SignatureVerification);
        }
        catch (Exception exc)
        {
            throw new UnauthorizedException("Unable to decode token", exc, JWTErrorCodes.IncorrectJwt);
        }

        return dicToken;
    }

    public static DateTime FromUnixTime(long unixTime)
    {
        DateTime unixStart = new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        // The result has DateTimeKind.Utc. For example, 86400 gives 1970-01-02 00:00:00 UTC.
        return unixStart.AddSeconds((double)unixTime);
    }

    public static long ToUnixTime(DateTime date)
    {
        // The date is converted to UTC first, so an Unspecified kind is treated as local time. The
        // cast to long truncates toward zero, so 1.9 seconds gives 1 and -1.9 gives -1.
        long toDate = (long)(date.ToUniversalTime().Subtract(new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc))).TotalSeconds;
        return toDate;
    }
}
